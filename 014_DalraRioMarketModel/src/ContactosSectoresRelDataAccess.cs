/*
 * Reads and writes Contactos_Sectores_Rel rows through Entity Framework, and every operation comes
 * in two overloads. One opens its own MarketEntities context with an 1800-second (30-minute)
 * command timeout, delegates to the other and calls SaveChanges. The other works on a context the
 * caller passes in and leaves saving to the caller, so several steps can be saved together. Save
 * chooses between Create and Modify by checking the database for the record's Guid. Delete is
 * logical: the row is flagged inactive with who and when, and it stays in the table.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;
    using System.Data.Entity;

    public class ContactosSectoresRelDataAccess
    {
        public static Contactos_Sectores_Rel Find(System.Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Contactos_Sectores_Rel Find(MarketEntities db, System.Guid Guid)
        {
            // FirstOrDefault yields null when no row has this Guid, and callers such as Delete do
            // not check for that.
            return db.Contactos_Sectores_Rel.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            // Count() > 0 is translated to a counting query in the database, so the entity itself
            // is never loaded.
            return db.Contactos_Sectores_Rel.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Contactos_Sectores_Rel> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Contactos_Sectores_Rel> ListAll(MarketEntities db)
        {
            return db.Contactos_Sectores_Rel.ToList();
        }

        public static System.Guid Create(Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Create only stages the insert in db; nothing reaches the table until this
                // SaveChanges succeeds.
                var Guid = Create(db, ContactosSectoresRel, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Create(MarketEntities db, Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            // A Guid set by the caller is kept, so the key can be known before saving; otherwise a
            // new one is generated. Activo and the creation fields are always overwritten,
            // whatever the caller put there.
            if (ContactosSectoresRel.Guid == System.Guid.Empty)
                ContactosSectoresRel.Guid = System.Guid.NewGuid();
            ContactosSectoresRel.Activo = true;
            ContactosSectoresRel.GuidUsuarioAlta = GuidUsuario;
            // The creation timestamp is read through the same context that stages the insert.
            ContactosSectoresRel.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            db.Contactos_Sectores_Rel.Add(ContactosSectoresRel);
            return ContactosSectoresRel.Guid;
        }

        public static System.Guid Modify(Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ContactosSectoresRel, GuidUsuario);
                db.SaveChanges();
                // Returns the entity's own Guid, since Modify never assigns one.
                return ContactosSectoresRel.Guid;
            }
        }

        /// <summary>
        /// Attaches the record to the context and marks it Modified, so property values set before
        /// the call are written by SaveChanges. No audit fields are set.
        /// An attach failure, such as the same key already tracked, is swallowed.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            try
            {
                db.Contactos_Sectores_Rel.Attach(ContactosSectoresRel);
                db.Entry(ContactosSectoresRel).State = EntityState.Modified;
            }
            catch (Exception exc)
            {

            }
            return ContactosSectoresRel.Guid;
        }

        public static System.Guid Save(Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Save(db, ContactosSectoresRel, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Save(MarketEntities db, Contactos_Sectores_Rel ContactosSectoresRel, System.Guid GuidUsuario)
        {
            // Exists queries the database rather than the context's tracked entities, so an entity
            // added earlier in the same unsaved context is not found and goes to Create again. A
            // Guid already stored goes to Modify.
            if (Exists(db, ContactosSectoresRel.Guid))
                return Modify(db, ContactosSectoresRel, GuidUsuario);
            else
                return Create(db, ContactosSectoresRel, GuidUsuario);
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

        public static void Delete(Contactos_Sectores_Rel Contactos_Sectores_Rel, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // This context did not load the entity, so it is attached first; the flag changes
                // made next are then detected as modifications and written by SaveChanges.
                db.Contactos_Sectores_Rel.Attach(Contactos_Sectores_Rel);
                Delete(db, Contactos_Sectores_Rel, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // If no row matches, Find returns null, and the assignments in the next overload throw
            // a NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Only sets the logical-delete fields and sets no entry state, so they are written only if
        /// db already tracks the entity, either loaded through it or attached.
        /// </summary>
        public static void Delete(MarketEntities db, Contactos_Sectores_Rel Contactos_Sectores_Rel, System.Guid GuidUsuario)
        {
            Contactos_Sectores_Rel.Activo = false;
            Contactos_Sectores_Rel.GuidUsuarioBaja = GuidUsuario;
            Contactos_Sectores_Rel.FechaBaja = MarketDateTimeDataAccess.GetServerTime(db);
        }

    }

}
