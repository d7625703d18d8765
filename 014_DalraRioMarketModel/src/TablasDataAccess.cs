/*
 * Reads Tablas rows by integer Id, either in a new context with an 1800-second timeout or in the
 * caller's, and returns null when no row matches.
 */
using System;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class TablasDataAccess
    {
        public static Tablas Find(int Id) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, Id); } }
        public static Tablas Find(MarketEntities db, int Id) { return db.Tablas.Where(p => p.Id.Equals(Id)).FirstOrDefault(); }
    }
}
