/*
 * Read-only lookups for Empresas_Tipos keyed by an int Id. Each query is offered with its own
 * short-lived context (1800-second timeout) or on a context the caller passes in.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;
    using System.Data.Entity;

    public class EmpresasTiposDataAccess
    {
        public static Empresas_Tipos Find(int Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Empresas_Tipos Find(MarketEntities db, int Id)
        {
            // Returns null when no type has this Id.
            return db.Empresas_Tipos.FirstOrDefault(p => p.Id.Equals(Id));
        }

        public static bool Exists(int Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Id);
            }
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // The database counts the matching rows instead of loading them; the result is true
            // when at least one row has this Id.
            return db.Empresas_Tipos.Where(p => p.Id.Equals(Id)).Count() > 0;
        }

        public static List<Empresas_Tipos> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        /// <summary>
        /// Loads the whole table into memory with no filter.
        /// </summary>
        public static List<Empresas_Tipos> ListAll(MarketEntities db)
        {
            return db.Empresas_Tipos.ToList();
        }

    }

}
