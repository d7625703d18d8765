/*
 * Provides static Entity Framework 6 data access for Seguridad_Roles rows. Each operation comes in
 * two overloads. One opens its own MarketEntities with a 1800-second command timeout, delegates to
 * the other, and for writes calls SaveChanges before disposing the context. The other takes a
 * caller-owned context and only queries or stages changes, so several staged writes can be
 * committed by a single SaveChanges. Save chooses between Modify and Create by checking whether
 * the Guid already exists. Delete is a soft delete that clears Activo and keeps the row.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class SeguridadRolesDataAccess
    {
        public static Seguridad_Roles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadRolesDataAccess.Find(db, Guid);
            }
        }

        public static Seguridad_Roles Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault yields null when no role has this Guid; Delete(db, Guid, ...) passes
            // that result straight on.
            return db.Seguridad_Roles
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
            // Counts rows whatever their Activo value, so a soft-deleted role still exists here
            // and Save sends it to Modify rather than Create.
            return db.Seguridad_Roles
                .Where(p => p.Guid.Equals(Guid))
                .Count() > 0;
        }

        public static List<Seguridad_Roles> ListAll(bool bSoloActivos = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadRolesDataAccess.ListAll(db, bSoloActivos);
            }
        }

        public static List<Seguridad_Roles> ListAll(MarketEntities db, bool bSoloActivos = false)
        {
            // With bSoloActivos false, the test !bSoloActivos is true for every row, so inactive
            // roles are returned too; with true, only rows whose Activo is set pass.
            return db.Seguridad_Roles
                .Where(p => !bSoloActivos || p.Activo)
                .ToList();
        }

        public static List<Seguridad_Roles> ListAll(Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadRolesDataAccess.ListAll(db, GuidUsuario);
            }
        }

        public static List<Seguridad_Roles> ListAll(MarketEntities db, Guid GuidUsuario)
        {
            // Returns the roles assigned to a user, and only where both the assignment row and the
            // role are Activo. A role appears once per matching assignment row, so two active rows
            // linking the same user and role return it twice.
            return (from ur in db.Seguridad_Usuarios_Roles
                    where ur.Activo && ur.GuidUsuario == GuidUsuario
                    join r in db.Seguridad_Roles on ur.GuidRol equals r.Guid
                    where r.Activo
                    select r
                   )
                   .ToList();
        }

        public static Guid Create(Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = SeguridadRolesDataAccess.Create(db, SeguridadRol, GuidUsuario);
                // The db overload only stages the insert with Add; this SaveChanges writes it
                // before the context is disposed.
                db.SaveChanges();
                return Guid;
            }
        }

        public static Guid Create(MarketEntities db, Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            // Keeps a caller-supplied Guid and generates one only for Guid.Empty. Activo and
            // FechaModif are then overwritten on the passed object whatever it held.
            if (SeguridadRol.Guid == Guid.Empty)
                SeguridadRol.Guid = Guid.NewGuid();
            SeguridadRol.Activo = true;
            SeguridadRol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Seguridad_Roles.Add(SeguridadRol);

            return SeguridadRol.Guid;
        }

        public static Guid Modify(Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadRolesDataAccess.Modify(db, SeguridadRol, GuidUsuario);
                db.SaveChanges();
            }
            return SeguridadRol.Guid;
        }

        public static Guid Modify(MarketEntities db, Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach, for example when this context already tracks the
                // object, is discarded and the update continues.
                db.Seguridad_Roles.Attach(SeguridadRol);
            }catch { }

            SeguridadRol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified marks every mapped property, so the whole row is
            // overwritten with the passed object's values, not only the changed ones.
            db.Entry(SeguridadRol).State = System.Data.Entity.EntityState.Modified;

            return SeguridadRol.Guid;
        }

        public static Guid Save(Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = SeguridadRolesDataAccess.Save(db, SeguridadRol, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Seguridad_Roles SeguridadRol, Guid GuidUsuario)
        {
            // Example: a new role with Guid.Empty finds no row (unless one has that Guid), goes to
            // Create, and receives a fresh Guid, which is returned.
            if (Exists(db, SeguridadRol.Guid))
                return Modify(db, SeguridadRol, GuidUsuario);
            else
                return Create(db, SeguridadRol, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadRolesDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Seguridad_Roles Seguridad_Rol, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadRolesDataAccess.Delete(db, Seguridad_Rol, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, SeguridadRolesDataAccess.Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Seguridad_Roles Seguridad_Rol, Guid GuidUsuario)
        {
            // Soft delete: the row stays and is written back with Activo false and a new
            // FechaModif.
            Seguridad_Rol.Activo = false;
            Seguridad_Rol.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Seguridad_Rol).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
