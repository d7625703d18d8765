/*
 * Offers read-only lookups on Comprobantes_Tipos_Agrupa, keyed by an int Id rather than a Guid.
 * Each query has an overload on a caller's MarketEntities and one that opens its own context with
 * a 1800-second timeout. No write operations or audit stamping are provided.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using DalraRio.Security.Session;
using DalraRio.Security.Cryptography;
using DalraRio.Security.Security.DataAccess;
using DalraRio.Validate;
using DalraRio.Logging;
using DalraRio.Exceptions;

namespace DalraRio.Market.Model
{
    public class ComprobantesTiposAgrupaDataAccess
    {
        public static Comprobantes_Tipos_Agrupa Find(int Id)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Comprobantes_Tipos_Agrupa Find(MarketEntities db, int Id)
        {
            // Null when no row has this Id.
            return db.Comprobantes_Tipos_Agrupa.Where(p => p.Id.Equals(Id)).FirstOrDefault();
        }

        public static bool Exists(int Id)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Id);
            }
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // Count() > 0 is evaluated in the database; there is no Activo filter here either.
            return db.Comprobantes_Tipos_Agrupa.Where(p => p.Id.Equals(Id)).Count() > 0;
        }

        public static List<Comprobantes_Tipos_Agrupa> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Comprobantes_Tipos_Agrupa> ListAll(MarketEntities db)
        {
            // Returns every row of the table unfiltered.
            return db.Comprobantes_Tipos_Agrupa.ToList();
        }
    }
}
