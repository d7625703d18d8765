/*
 * Reads and writes retention rows keyed by Guid, stamping audit fields on every write. Standalone
 * overloads open a context with a 1800-second timeout, call the overload that takes a context, and
 * save. The overloads that take a context only change tracking state and leave SaveChanges to the
 * caller. Create fills in a missing Guid and sets the creation stamps, the modification stamps and
 * the active flag. Modify refreshes the modification stamps, and Delete is a soft delete that
 * clears Activo and sets the removal stamps while the row stays. Timestamps come from
 * MarketDateTimeDataAccess.GetServerTime on the same context.
 */
namespace DalraRio.Market.Model
{ 
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class RetencionesDataAccess
    {
        public static Retenciones Find(Guid Guid)
        {
            Retenciones item;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                item = RetencionesDataAccess.Find(db, Guid);
            }
            return item;
        }

        public static Retenciones Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no retention has that Guid.
            return db.Retenciones.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool exists = false;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                exists = RetencionesDataAccess.Exists(db, Guid);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Queries the database, so a retention added to this context but not yet saved does
            // not count.
            return (db.Retenciones.Where(p => p.Guid.Equals(Guid)).Count() > 0);
        }

        public static List<Retenciones> ListAll(Guid GuidEmpresa)
        {
            List<Retenciones> list;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                list = RetencionesDataAccess.ListAll(db, GuidEmpresa);
            }
            return list;
        }

        public static List<Retenciones> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Returns every retention of the given company, including ones that Delete marked
            // inactive, since Activo is not filtered.
            return db.Retenciones.Where(p => p.GuidEmpresa == GuidEmpresa).ToList();
        }

        public static Guid Create(Retenciones Retencion, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                // The Guid is assigned inside Create before saving, so it is already final when
                // returned here.
                Guid = RetencionesDataAccess.Create(db, Retencion, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Retenciones Retencion, Guid GuidUsuario)
        {
            // A Guid.Empty key gets a fresh Guid; a non-empty key supplied by the caller is kept
            // as is.
            if (Retencion.Guid == Guid.Empty)
                Retencion.Guid = Guid.NewGuid();
            // Activo is set to true on every create, whatever the passed object held.
            Retencion.Activo = true;
            Retencion.GuidUsuarioAlta = GuidUsuario;
            Retencion.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Retencion.GuidUsuarioModif = GuidUsuario;
            // Reuses FechaAlta so a new row has identical creation and modification stamps from
            // one server-time read.
            Retencion.FechaModif = Retencion.FechaAlta;
            db.Retenciones.Add(Retencion);
            return Retencion.Guid;
        }

        public static Guid Modify(Retenciones Retencion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDataAccess.Modify(db, Retencion, GuidUsuario);
                db.SaveChanges();
            }
            return Retencion.Guid;
        }

        public static Guid Modify(MarketEntities db, Retenciones Retencion, Guid GuidUsuario)
        {
            try {
                db.Retenciones.Attach(Retencion);
            }
            catch {
                //it is an existing object 
            }
            // Only the modification stamps are set here. Activo and the creation fields are
            // written from whatever the passed object holds, because the whole entry is marked
            // Modified.
            Retencion.GuidUsuarioModif = GuidUsuario;
            Retencion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Retencion).State = System.Data.Entity.EntityState.Modified;
            return Retencion.Guid;
        }

        public static Guid Save(Retenciones Retencion, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                Guid = RetencionesDataAccess.Save(db, Retencion, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Retenciones Retencion, Guid GuidUsuario)
        {
            // Example: a new retention with Guid.Empty finds no match, so it goes to Create and
            // receives a new Guid, which Save returns.
            if (RetencionesDataAccess.Exists(db, Retencion.Guid))
                return RetencionesDataAccess.Modify(db, Retencion, GuidUsuario);
            else
                return RetencionesDataAccess.Create(db, Retencion, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Retenciones Retencion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesDataAccess.Delete(db, Retencion, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Finds the retention in the same context and soft-deletes that tracked instance.
            RetencionesDataAccess.Delete(db, RetencionesDataAccess.Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Retenciones Retencion, Guid GuidUsuario)
        {
            // Soft delete: the row stays and is updated with Activo false plus the removal stamps.
            Retencion.Activo = false;
            Retencion.GuidUsuarioModif = GuidUsuario;
            Retencion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Retencion.GuidUsuarioBaja = GuidUsuario;
            // Copies FechaModif so the removal and modification stamps share one server-time read.
            Retencion.FechaBaja = Retencion.FechaModif;
            db.Entry(Retencion).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
