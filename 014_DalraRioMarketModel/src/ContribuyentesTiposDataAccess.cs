/*
 * Read-only lookups for Contribuyentes_Tipos, whose Id is a string. Each query has an overload
 * that opens its own context with an 1800-second timeout and one that uses a caller's context.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;
    using System.Data.Entity;

    public class ContribuyentesTiposDataAccess
    {
        public static Contribuyentes_Tipos Find(string Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Contribuyentes_Tipos Find(MarketEntities db, string Id)
        {
            // The string Equals becomes an SQL equality test, and FirstOrDefault gives null when
            // nothing matches.
            return db.Contribuyentes_Tipos.FirstOrDefault(p => p.Id.Equals(Id));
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
            // The int is turned into text because Id is compared as a string. For example, 5
            // becomes "5", which matches an Id stored as "5" but not one stored as "05".
            string sId = Id.ToString();
            return db.Contribuyentes_Tipos.Where(p => p.Id.Equals(sId)).Count() > 0;
        }

        public static List<Contribuyentes_Tipos> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Contribuyentes_Tipos> ListAll(MarketEntities db)
        {
            return db.Contribuyentes_Tipos.ToList();
        }

    }

}
