/*
 * Handles Encuestas rows in two overloads per operation: one opens a MarketEntities context with
 * an 1800-second timeout and calls SaveChanges, and one works in a caller's context without
 * saving. Create and Modify stamp the user and the server time into audit fields. Save picks
 * between them by checking the database for the Guid. Delete only flags the row inactive, and its
 * context-level overload sets the entry to Modified itself, so a detached entity can be passed in.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;

    public class EncuestasDataAccess
    {
        public static Encuestas Find(System.Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Encuestas Find(MarketEntities db, System.Guid Guid)
        {
            return db.Encuestas.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static bool Exists(System.Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            // Counts matching rows in the database; the result is true when at least one exists.
            return db.Encuestas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Encuestas> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Encuestas> ListAll(MarketEntities db)
        {
            return db.Encuestas.ToList();
        }

        public static System.Guid Create(Encuestas Encuesta, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Create(db, Encuesta, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Create(MarketEntities db, Encuestas Encuesta, System.Guid GuidUsuario)
        {
            // A Guid set by the caller is kept, so the key is known before saving; otherwise a new
            // one is generated.
            if (Encuesta.Guid == System.Guid.Empty)
                Encuesta.Guid = System.Guid.NewGuid();
            Encuesta.Activo = true;
            Encuesta.GuidUsuarioAlta = GuidUsuario;
            Encuesta.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Encuesta.GuidUsuarioModif = GuidUsuario;
            // The modification fields start equal to the creation fields, both taken from one
            // server-time read.
            Encuesta.FechaModif = Encuesta.FechaAlta;

            db.Encuestas.Add(Encuesta);
            return Encuesta.Guid;
        }

        public static System.Guid Modify(Encuestas Encuesta, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Encuesta, GuidUsuario);
                db.SaveChanges();
                return Encuesta.Guid;
            }
        }

        public static System.Guid Modify(MarketEntities db, Encuestas Encuesta, System.Guid GuidUsuario)
        {
            try
            {
                // Attach throws if db already tracks an entity with this key; that exception is
                // discarded, and the audit fields and state below are still applied to the object
                // passed in.
                db.Encuestas.Attach(Encuesta);
            }
            catch (Exception exc)
            {

            }
            Encuesta.GuidUsuarioModif = GuidUsuario;
            Encuesta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Modified makes SaveChanges write every mapped column from this object, so any field
            // the caller left unset overwrites the stored value.
            db.Entry(Encuesta).State = System.Data.Entity.EntityState.Modified;
            return Encuesta.Guid;
        }

        public static System.Guid Save(Encuestas Encuesta, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Save(db, Encuesta, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Save(MarketEntities db, Encuestas Encuesta, System.Guid GuidUsuario)
        {
            // The database is checked, not the context, so a survey added but not yet saved in
            // this context is sent to Create again.
            if (Exists(db, Encuesta.Guid))
                return Modify(db, Encuesta, GuidUsuario);
            else
                return Create(db, Encuesta, GuidUsuario);
        }

        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Encuestas Encuesta, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // No Attach is needed because the context-level Delete sets the entry state to
                // Modified, which attaches a detached entity to this context.
                Delete(db, Encuesta, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // If no survey has this Guid, Find returns null and the next overload throws a
            // NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Encuestas Encuesta, System.Guid GuidUsuario)
        {
            Encuesta.Activo = false;
            Encuesta.GuidUsuarioModif = GuidUsuario;
            Encuesta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Encuesta.GuidUsuarioBaja = GuidUsuario;
            Encuesta.FechaBaja = Encuesta.FechaModif;
            // Setting Modified makes SaveChanges update all columns, so the soft delete is written
            // whether or not db tracked the entity beforehand.
            db.Entry(Encuesta).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
