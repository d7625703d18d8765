/*
 * Keeps one row per synchronized table (Sync_Tablas), keyed by an integer Id, with the last
 * modification time in UltFechaModif. Modify by Id loads the row, sets that time and reuses the
 * entity-based Modify. That method stamps the modifying user and the server time and marks the
 * whole row for update. Save chooses Create or Modify by whether the Id exists, and overloads
 * without a context open their own with an 1800-second timeout and save.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class SyncTablasDataAccess
    {
        public static Sync_Tablas Find(int Id) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, Id); } }
        public static Sync_Tablas Find(MarketEntities db, int Id) { return db.Sync_Tablas.Where(p => p.Id.Equals(Id)).FirstOrDefault(); }

        public static bool Exists(int Id) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Exists(db, Id); } }
        public static bool Exists(MarketEntities db, int Id) { return db.Sync_Tablas.Where(p => p.Id.Equals(Id)).Count() > 0; }

        public static List<Sync_Tablas> ListAll() { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return ListAll(db); } }
        public static List<Sync_Tablas> ListAll(MarketEntities db) { return db.Sync_Tablas.ToList(); }

        public static int Create(Sync_Tablas SyncTabla, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; int Id = Create(db, SyncTabla, GuidUsuario); db.SaveChanges(); return Id; } }
        /// <summary>
        /// Only the modification audit fields are set on creation; this method records no creation
        /// user or date.
        /// </summary>
        public static int Create(MarketEntities db, Sync_Tablas SyncTabla, Guid GuidUsuario)
        {
            SyncTabla.GuidUsuarioModif = GuidUsuario;
            SyncTabla.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Sync_Tablas.Add(SyncTabla);
            return SyncTabla.Id;
        }

        public static void Modify(int idSyncTabla, DateTime ultFechaModif, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Modify(db, idSyncTabla, ultFechaModif, GuidUsuario); db.SaveChanges(); } }
        /// <summary>
        /// The Id must exist: Find returns null for an unknown Id, and the assignment below then
        /// throws NullReferenceException.
        /// </summary>
        public static void Modify(MarketEntities db, int idSyncTabla, DateTime ultFechaModif, Guid GuidUsuario)
        {
            Sync_Tablas tabla = Find(db, idSyncTabla);
            tabla.UltFechaModif = ultFechaModif;
            Modify(db, tabla, GuidUsuario);
        }

        public static int Modify(Sync_Tablas SyncTabla, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Modify(db, SyncTabla, GuidUsuario); db.SaveChanges(); return SyncTabla.Id; } }
        public static int Modify(MarketEntities db, Sync_Tablas SyncTabla, Guid GuidUsuario)
        {
            // The row may already be tracked if it came from Find in the same context; any
            // exception from Attach is ignored and the state is forced to Modified.
            try { db.Sync_Tablas.Attach(SyncTabla); }
            catch { }

            SyncTabla.GuidUsuarioModif = GuidUsuario;
            SyncTabla.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(SyncTabla).State = System.Data.Entity.EntityState.Modified;

            return SyncTabla.Id;
        }

        public static int Save(Sync_Tablas SyncTabla, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; int Id = Save(db, SyncTabla, GuidUsuario); db.SaveChanges(); return Id; } }
        public static int Save(MarketEntities db, Sync_Tablas SyncTabla, Guid GuidUsuario)
        {
            // For example, a new entity with Id 0 goes to Create when no row has Id 0, and a
            // loaded row with Id 5 goes to Modify.
            if (Exists(db, SyncTabla.Id))
                return Modify(db, SyncTabla, GuidUsuario);
            else
                return Create(db, SyncTabla, GuidUsuario);
        }
    }
}
