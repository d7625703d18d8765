/*
 * Reads and writes retention type rows keyed by Guid, stamping audit fields on every write.
 * Standalone overloads open a context with a 1800-second timeout, call the overload that takes a
 * context and then SaveChanges. The overloads that take a context only change tracking state, so
 * the caller saves. Create assigns a missing Guid, sets Activo and the creation and modification
 * stamps, and Modify refreshes the modification stamps. Delete is a soft delete that clears Activo
 * and sets the removal stamps, leaving the row in place. Times come from
 * MarketDateTimeDataAccess.GetServerTime on the same context.
 */
namespace DalraRio.Market.Model
{ 
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class RetencionesTiposDataAccess
    {
        public static Retenciones_Tipos Find(Guid Guid)
        {
            Retenciones_Tipos item;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                item = RetencionesTiposDataAccess.Find(db, Guid);
            }
            return item;
        }

        public static Retenciones_Tipos Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no retention type has that Guid.
            return db.Retenciones_Tipos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool exists = false;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                exists = RetencionesTiposDataAccess.Exists(db, Guid);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Runs against the database, so a type added to this context but not yet saved is not
            // seen.
            return (db.Retenciones_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0);
        }

        public static List<Retenciones_Tipos> ListAll()
        {
            List<Retenciones_Tipos> list;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                list = RetencionesTiposDataAccess.ListAll(db);
            }
            return list;
        }
        public static List<Retenciones_Tipos> ListAll(MarketEntities db)
        {
            // Returns every type with no filter, including ones that Delete marked inactive.
            return db.Retenciones_Tipos.ToList();
        }

        public static Guid Create(Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                // The Guid is final before SaveChanges because Create generates it on the client
                // when it is empty.
                Guid = RetencionesTiposDataAccess.Create(db, RetencionesTipo, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            // Guid.Empty is replaced with a new Guid; any other value from the caller is kept.
            if (RetencionesTipo.Guid == Guid.Empty)
                RetencionesTipo.Guid = Guid.NewGuid();
            // Every new type starts active, regardless of the Activo value passed in.
            RetencionesTipo.Activo = true;
            RetencionesTipo.GuidUsuarioAlta = GuidUsuario;
            RetencionesTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            RetencionesTipo.GuidUsuarioModif = GuidUsuario;
            // Reuses FechaAlta so the creation and modification stamps of a new row are equal.
            RetencionesTipo.FechaModif = RetencionesTipo.FechaAlta;
            db.Retenciones_Tipos.Add(RetencionesTipo);
            return RetencionesTipo.Guid;
        }

        public static Guid Modify(Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesTiposDataAccess.Modify(db, RetencionesTipo, GuidUsuario);
                db.SaveChanges();
            }
            return RetencionesTipo.Guid;
        }

        public static Guid Modify(MarketEntities db, Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            try {
                // Any exception from Attach is ignored, and the entry is marked Modified
                // afterwards either way.
                db.Retenciones_Tipos.Attach(RetencionesTipo);
            }
            catch {
                //it is an existing object 
            }
            // Only the modification stamps are refreshed. Activo and the creation stamps are
            // written from the passed object, since the entry is marked Modified as a whole.
            RetencionesTipo.GuidUsuarioModif = GuidUsuario;
            RetencionesTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(RetencionesTipo).State = System.Data.Entity.EntityState.Modified;
            return RetencionesTipo.Guid;
        }

        public static Guid Save(Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                Guid = RetencionesTiposDataAccess.Save(db, RetencionesTipo, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Retenciones_Tipos RetencionesTipo, Guid GuidUsuario)
        {
            // Example: a type with Guid.Empty matches no row, so Create runs, gives it a new Guid
            // and marks it active.
            if (RetencionesTiposDataAccess.Exists(db, RetencionesTipo.Guid))
                return RetencionesTiposDataAccess.Modify(db, RetencionesTipo, GuidUsuario);
            else
                return RetencionesTiposDataAccess.Create(db, RetencionesTipo, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesTiposDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Retenciones_Tipos Retenciones_Tipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                RetencionesTiposDataAccess.Delete(db, Retenciones_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Finds the type in the same context and soft-deletes that tracked instance.
            RetencionesTiposDataAccess.Delete(db, RetencionesTiposDataAccess.Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Retenciones_Tipos Retenciones_Tipo, Guid GuidUsuario)
        {
            // Soft delete: the row stays, with Activo cleared and the removal stamps set.
            Retenciones_Tipo.Activo = false;
            Retenciones_Tipo.GuidUsuarioModif = GuidUsuario;
            Retenciones_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Retenciones_Tipo.GuidUsuarioBaja = GuidUsuario;
            // Copies FechaModif so removal and modification share one server-time read.
            Retenciones_Tipo.FechaBaja = Retenciones_Tipo.FechaModif;
            db.Entry(Retenciones_Tipo).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
