/*
 * Reads and writes retention detail rows keyed by Guid, stamping audit fields on each write.
 * Standalone overloads open a context with a 1800-second timeout, delegate to the overload that
 * takes a context, and call SaveChanges. The overloads that take a context only set tracking state
 * and leave saving to the caller. Create fills in a missing Guid and sets the creation and
 * modification stamps, Modify refreshes the modification stamps, and Delete keeps the row and sets
 * the removal stamps. No Activo flag is touched anywhere in this class.
 */
namespace DalraRio.Market.Model
{ 
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class RetencionesDetalleDataAccess
    {
        public static Retenciones_Detalle Find(Guid Guid)
        {
            Retenciones_Detalle item;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                item = RetencionesDetalleDataAccess.Find(db, Guid);
            }
            return item;
        }

        public static Retenciones_Detalle Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no detail row has that Guid.
            return db.Retenciones_Detalle.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool exists = false;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                exists = RetencionesDetalleDataAccess.Exists(db, Guid);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Queries the database, so a detail added to this context but not yet saved does not
            // count as existing.
            return (db.Retenciones_Detalle.Where(p => p.Guid.Equals(Guid)).Count() > 0);
        }

        public static List<Retenciones_Detalle> ListAll()
        {
            List<Retenciones_Detalle> list;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                list = RetencionesDetalleDataAccess.ListAll(db);
            }
            return list;
        }

        public static List<Retenciones_Detalle> ListAll(MarketEntities db)
        {
            // Loads every detail row of the table with no filter, so rows that carry removal
            // stamps are included.
            return db.Retenciones_Detalle.ToList();
        }

        public static Guid Create(Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                // The Guid is set inside Create before saving, so the value returned is already
                // final.
                Guid = RetencionesDetalleDataAccess.Create(db, RetencionesDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            // A Guid.Empty key is replaced with a new Guid; a key supplied by the caller is kept.
            if (RetencionesDetalle.Guid == Guid.Empty)
                RetencionesDetalle.Guid = Guid.NewGuid();
            RetencionesDetalle.GuidUsuarioAlta = GuidUsuario;
            RetencionesDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            RetencionesDetalle.GuidUsuarioModif = GuidUsuario;
            // Reuses FechaAlta so creation and modification stamps of a new row come from one
            // server-time read.
            RetencionesDetalle.FechaModif = RetencionesDetalle.FechaAlta;
            db.Retenciones_Detalle.Add(RetencionesDetalle);
            return RetencionesDetalle.Guid;
        }

        public static Guid Modify(Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDetalleDataAccess.Modify(db, RetencionesDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return RetencionesDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            try {
                // Any exception from Attach is swallowed; the entry is still marked Modified
                // below.
                db.Retenciones_Detalle.Attach(RetencionesDetalle);
            }
            catch {
                //it is an existing object 
            }
            // Only the modification stamps change here. The creation stamps are written from the
            // passed object, because marking the entry Modified updates every column.
            RetencionesDetalle.GuidUsuarioModif = GuidUsuario;
            RetencionesDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(RetencionesDetalle).State = System.Data.Entity.EntityState.Modified;
            return RetencionesDetalle.Guid;
        }

        public static Guid Save(Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                Guid = RetencionesDetalleDataAccess.Save(db, RetencionesDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Retenciones_Detalle RetencionesDetalle, Guid GuidUsuario)
        {
            // Example: a detail with Guid.Empty matches no row, so Create runs and the returned
            // Guid is the newly generated one.
            if (RetencionesDetalleDataAccess.Exists(db, RetencionesDetalle.Guid))
                return RetencionesDetalleDataAccess.Modify(db, RetencionesDetalle, GuidUsuario);
            else
                return RetencionesDetalleDataAccess.Create(db, RetencionesDetalle, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDetalleDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Retenciones_Detalle Retenciones_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDetalleDataAccess.Delete(db, Retenciones_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Finds the detail in the same context and applies the soft delete to that tracked
            // instance.
            RetencionesDetalleDataAccess.Delete(db, RetencionesDetalleDataAccess.Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Retenciones_Detalle Retenciones_Detalle, Guid GuidUsuario)
        {
            // Delete only sets the modification and removal stamps and marks the entry Modified.
            // The row remains, and nothing here flags it as inactive.
            Retenciones_Detalle.GuidUsuarioModif = GuidUsuario;
            Retenciones_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Retenciones_Detalle.GuidUsuarioBaja = GuidUsuario;
            // Copies FechaModif so both stamps share a single server-time read.
            Retenciones_Detalle.FechaBaja = Retenciones_Detalle.FechaModif;
            db.Entry(Retenciones_Detalle).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
