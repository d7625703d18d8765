/*
 * Read-only lookups of Iva_Tipos rows by integer Id, each offered with its own context
 * (1800-second command timeout) or on a caller's MarketEntities. Find returns null when no row
 * matches, and ListAll returns every row with no filter or ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class IvaTiposDataAccess
    {
        public static Iva_Tipos Find(int Id)
        {
            Iva_Tipos Iva_Tipo;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Iva_Tipo = Find(db, Id);
            }

            return Iva_Tipo;
        }

        public static Iva_Tipos Find(MarketEntities db, int Id)
        {
            return db.Iva_Tipos.Where(p => p.Id.Equals(Id)).FirstOrDefault();

        }

        public static bool Exists(int Id)
        {
            bool bExists;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                bExists = Exists(db, Id);
            }

            return bExists;
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // True when at least one row has this Id, false on an unknown Id.
            return db.Iva_Tipos.Where(p => p.Id.Equals(Id)).Count() > 0; 

        }

        public static List<Iva_Tipos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db);
            }
        }


        public static List<Iva_Tipos> ListAll(MarketEntities db)
        {
            return db.Iva_Tipos.ToList();
        }

    }
}
