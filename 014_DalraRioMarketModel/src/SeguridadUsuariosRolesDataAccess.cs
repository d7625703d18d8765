/*
 * Provides static Entity Framework 6 data access for Seguridad_Usuarios_Roles, the rows that link
 * a user Guid to a role Guid. Parameterless-context wrappers open MarketEntities, usually with an
 * 1800-second timeout, call the db overload that stages the change, and then save. Exists comes in
 * two forms: by row Guid, which counts any row, and by role and user, which counts only active
 * links. Deletes are soft and set Activo to false. One Delete overload deactivates every link
 * between a given user and role. Parameter order differs between methods, so each call site must
 * pass the user and role Guids in the order that overload expects.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class SeguridadUsuariosRolesDataAccess
    {
        public static Seguridad_Usuarios_Roles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosRolesDataAccess.Find(db, Guid);
            }
        }

        public static Seguridad_Usuarios_Roles Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no link row has this Guid; the entity Delete overload guards
            // against that null.
            return db.Seguridad_Usuarios_Roles
                .Where(p => p.Guid.Equals(Guid))
                .FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Matches any row with this Guid, active or not, which is what Save relies on to
            // choose Modify.
            return db.Seguridad_Usuarios_Roles
                .Where(p => p.Guid.Equals(Guid))
                .Count() > 0;
        }

        public static bool Exists(Guid GuidRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, GuidRol, GuidUsuario);
            }
        }

        public static bool Exists(MarketEntities db, Guid GuidRol, Guid GuidUsuario)
        {
            // Only active links count. A user whose link to the role was soft-deleted gets false
            // here, even though the row still exists.
            return db.Seguridad_Usuarios_Roles
                .Where(p => p.GuidRol.Equals(GuidRol) && p.GuidUsuario.Equals(GuidUsuario) && p.Activo == true)
                .Count() > 0;
        }

        public static List<Seguridad_Usuarios_Roles> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosRolesDataAccess.ListAll(db);
            }
        }

        public static List<Seguridad_Usuarios_Roles> ListAll(MarketEntities db)
        {
            // Returns every link row, including soft-deleted ones.
            return db.Seguridad_Usuarios_Roles.ToList();
        }

        public static List<Seguridad_Usuarios_Roles> ListAll(Guid GuidUsuario, Guid GuidRol)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosRolesDataAccess.ListAll(db, GuidUsuario, GuidRol);
            }
        }

        public static List<Seguridad_Usuarios_Roles> ListAll(MarketEntities db, Guid GuidUsuario, Guid GuidRol)
        {
            // Parameters are user first, then role. Inactive links are included, and the Delete
            // overload over user and role relies on that.
            return db.Seguridad_Usuarios_Roles
                .Where(p => p.GuidUsuario == GuidUsuario && p.GuidRol == GuidRol)
                .ToList();
        }

        public static Guid Create(Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = SeguridadUsuariosRolesDataAccess.Create(db, SeguridadUsuariosRol, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static Guid Create(MarketEntities db, Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            // Keeps a caller-supplied Guid, forces Activo to true and stamps FechaModif before
            // staging the insert.
            if (SeguridadUsuariosRol.Guid == Guid.Empty)
                SeguridadUsuariosRol.Guid = Guid.NewGuid();
            SeguridadUsuariosRol.Activo = true;
            SeguridadUsuariosRol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Seguridad_Usuarios_Roles.Add(SeguridadUsuariosRol);

            return SeguridadUsuariosRol.Guid;
        }

        public static void Create(Guid GuidRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                // This wrapper does not set CommandTimeout, so the context keeps its default.
                SeguridadUsuariosRolesDataAccess.Create(db, GuidRol, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Create(MarketEntities db, Guid GuidRol, Guid GuidUsuario)
        {
            // Always generates a new Guid and does not look for an existing link. Calling it twice
            // for the same role and user stages two active rows; Exists(db, GuidRol, GuidUsuario)
            // reports whether one is already active.
            DateTime ServerDate = MarketDateTimeDataAccess.GetServerTime(db);

            Seguridad_Usuarios_Roles item = new Seguridad_Usuarios_Roles
            {
                Guid = Guid.NewGuid(),
                GuidRol = GuidRol,
                GuidUsuario = GuidUsuario,
                FechaModif = ServerDate,
                Activo = true
            };
            db.Seguridad_Usuarios_Roles.Add(item);
        }

        public static Guid Modify(Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosRolesDataAccess.Modify(db, SeguridadUsuariosRol, GuidUsuario);
                db.SaveChanges();
            }
            return SeguridadUsuariosRol.Guid;
        }

        public static Guid Modify(MarketEntities db, Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach is discarded, for example when the context already
                // tracks this object. The entity is then marked Modified either way.
                db.Seguridad_Usuarios_Roles.Attach(SeguridadUsuariosRol);
            }catch { }
            
            SeguridadUsuariosRol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Modified writes every mapped column, so GuidRol, GuidUsuario and Activo are taken
            // from the passed object as they stand.
            db.Entry(SeguridadUsuariosRol).State = System.Data.Entity.EntityState.Modified;

            return SeguridadUsuariosRol.Guid;
        }

        public static Guid Save(Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = SeguridadUsuariosRolesDataAccess.Save(db, SeguridadUsuariosRol, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Seguridad_Usuarios_Roles SeguridadUsuariosRol, Guid GuidUsuario)
        {
            // A new link with Guid.Empty usually finds no row, reaches Create, and comes back with
            // a generated Guid.
            if (Exists(db, SeguridadUsuariosRol.Guid))
                return Modify(db, SeguridadUsuariosRol, GuidUsuario);
            else
                return Create(db, SeguridadUsuariosRol, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosRolesDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // If no row has this Guid, Find returns null and the null-checked overload below
            // stages nothing.
            Delete(db, SeguridadUsuariosRolesDataAccess.Find(db, Guid), GuidUsuario);
        }

        public static void Delete(Seguridad_Usuarios_Roles Seguridad_Usuarios_Rol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosRolesDataAccess.Delete(db, Seguridad_Usuarios_Rol, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Seguridad_Usuarios_Roles Seguridad_Usuarios_Rol, Guid GuidUsuario)
        {
            // The null check makes deleting an unknown Guid a no-op instead of an error.
            if (Seguridad_Usuarios_Rol !=null)
            {
                Seguridad_Usuarios_Rol.Activo = false;
                Seguridad_Usuarios_Rol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
                db.Entry(Seguridad_Usuarios_Rol).State = System.Data.Entity.EntityState.Modified;
            }

        }

        /// <summary>
        /// GuidUser is the user whose links are removed, and GuidUsuario is the acting user passed
        /// through to Delete. Every matching row, including ones already inactive, gets Activo
        /// false and a fresh FechaModif. With no matching rows nothing is staged.
        /// </summary>
        public static void Delete(MarketEntities db, Guid GuidUser, Guid GuidRol, Guid GuidUsuario)
        {
            List<Seguridad_Usuarios_Roles> items = ListAll(db, GuidUser, GuidRol);
            foreach (Seguridad_Usuarios_Roles item in items)
            {
                Delete(db, item, GuidUsuario);
            }
        }
        
    }
}
