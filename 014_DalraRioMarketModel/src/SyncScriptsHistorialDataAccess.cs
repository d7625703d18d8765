/*
 * Stores and reads the history of sync scripts, keyed by an integer Id. Create stamps the creation
 * time and, when a user is given, the creating user. Modify marks the whole entity for update
 * without touching audit fields, and Last returns the row with the highest Id. Overloads without a
 * context open their own and save; those that take db leave SaveChanges to the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class SyncScriptsHistorialDataAccess
    {
        public static Sync_Scripts_Historial Find(int Id) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, Id); } }
        public static Sync_Scripts_Historial Find(MarketEntities db, int Id) { return db.Sync_Scripts_Historial.Where(p => p.Id.Equals(Id)).FirstOrDefault(); }

        public static Sync_Scripts_Historial Last() { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Last(db); } }
        /// <summary>
        /// Ordering by Id descending puts the highest Id first; First throws
        /// InvalidOperationException when the table has no rows.
        /// </summary>
        public static Sync_Scripts_Historial Last(MarketEntities db) { return db.Sync_Scripts_Historial.OrderByDescending(p => p.Id).First(); }

        public static bool Exists(int Id) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Exists(db, Id); } }
        public static bool Exists(MarketEntities db, int Id) { return db.Sync_Scripts_Historial.Where(p => p.Id.Equals(Id)).Count() > 0; }

        public static List<Sync_Scripts_Historial> ListAll() { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return ListAll(db); } }
        public static List<Sync_Scripts_Historial> ListAll(MarketEntities db) { return db.Sync_Scripts_Historial.ToList(); }

        /// <summary>
        /// Unlike the other wrappers here, Create and Modify keep the context's default command
        /// timeout.
        /// </summary>
        public static int Create(Sync_Scripts_Historial SyncScriptsHistorial, Guid GuidUsuario) { int Id = 0; using (MarketEntities db = new MarketEntities()) { Id = Create(db, SyncScriptsHistorial, GuidUsuario); db.SaveChanges(); return Id; } }
        public static int Create(MarketEntities db, Sync_Scripts_Historial SyncScriptsHistorial, Guid GuidUsuario)
        {
            // Guid.Empty means no user, so GuidUsuarioAlta keeps whatever value the caller put on
            // the entity.
            if (GuidUsuario != Guid.Empty)
                SyncScriptsHistorial.GuidUsuarioAlta = GuidUsuario;
            SyncScriptsHistorial.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            db.Sync_Scripts_Historial.Add(SyncScriptsHistorial);
            return SyncScriptsHistorial.Id;
        }

        public static void Modify(Sync_Scripts_Historial SyncScriptsHistorial, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { Modify(db, SyncScriptsHistorial, GuidUsuario); db.SaveChanges(); } }
        public static void Modify(MarketEntities db, Sync_Scripts_Historial SyncScriptsHistorial, Guid GuidUsuario)
        {
            // An exception from Attach is ignored; the state change below still marks the entity
            // Modified, so SaveChanges updates all of its columns.
            try { db.Sync_Scripts_Historial.Attach(SyncScriptsHistorial); }
            catch { }

            db.Entry(SyncScriptsHistorial).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
