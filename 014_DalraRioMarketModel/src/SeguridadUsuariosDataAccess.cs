/*
 * Provides static Entity Framework 6 data access for Seguridad_Usuarios rows, including lookup by
 * UserName and Password and conversion to the UsuarioEnt type. It follows a wrapper-plus-context
 * pattern. Wrappers create a MarketEntities with an 1800-second timeout and save; the db overloads
 * only query or stage changes. Writes keep audit columns. Create fills the alta and modif user and
 * date. Modify refreshes the modif pair, and Delete soft-deletes and fills the baja pair. Both
 * Modify and Delete clear FechaEnviado. The FindEnt methods run each found row through Convert,
 * which passes null through.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class SeguridadUsuariosDataAccess
    {
        public static Seguridad_Usuarios Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosDataAccess.Find(db, Guid);
            }
        }

        public static Seguridad_Usuarios Find(MarketEntities db, Guid Guid)
        {
            return db.Seguridad_Usuarios
                .Where(p => p.Guid.Equals(Guid))
                .FirstOrDefault();
        }

        public static Seguridad_Usuarios Find(string UserName, string Password)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosDataAccess.Find(db, UserName, Password);
            }
        }

        public static Seguridad_Usuarios Find(MarketEntities db, string UserName, string Password)
        {
            // Both values must match exactly in the generated SQL, so case sensitivity follows the
            // database collation. Returns null when nothing matches.
            return db.Seguridad_Usuarios
                .Where(p => p.UserName.Equals(UserName) && p.Password.Equals(Password))
                .FirstOrDefault();
        }

        public static UsuarioEnt FindEnt(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosDataAccess.FindEnt(db, Guid);
            }
        }

        public static UsuarioEnt FindEnt(MarketEntities db, Guid Guid)
        {
            // Convert maps a missing row to null, so FindEnt returns null for an unknown Guid
            // instead of throwing.
            return Convert(db.Seguridad_Usuarios
                .Where(p => p.Guid.Equals(Guid))
                .FirstOrDefault());
        }

        public static UsuarioEnt FindEnt(string UserName)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosDataAccess.FindEnt(db, UserName);
            }
        }

        public static UsuarioEnt FindEnt(MarketEntities db, string UserName)
        {
            // Takes the first row with this UserName, with no ordering. If several rows share the
            // name, which one is returned is not determined here.
            return Convert(db.Seguridad_Usuarios
                .Where(p => p.UserName.Equals(UserName))
                .FirstOrDefault());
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
            // Soft-deleted users are counted too, so Save sends a known but inactive Guid to
            // Modify.
            return db.Seguridad_Usuarios
                .Where(p => p.Guid.Equals(Guid))
                .Count() > 0;
        }

        public static bool Exists(string UserName)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, UserName);
            }
        }

        public static bool Exists(MarketEntities db, string UserName)
        {
            // Like the Guid overload, this also counts inactive users holding the name.
            return db.Seguridad_Usuarios
                .Where(p => p.UserName.Equals(UserName))
                .Count() > 0;
        }

        public static List<Seguridad_Usuarios> ListAll(bool bSoloActivos = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return SeguridadUsuariosDataAccess.ListAll(db, bSoloActivos);
            }
        }

        public static List<Seguridad_Usuarios> ListAll(MarketEntities db, bool bSoloActivos = false)
        {
            // bSoloActivos false returns every user; true keeps only rows with Activo set.
            return db.Seguridad_Usuarios
                .Where(p => !bSoloActivos || p.Activo)
                .ToList();
        }

        public static Guid Create(Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = SeguridadUsuariosDataAccess.Create(db, SeguridadUsuario, GuidUsuario);
                // The db overload only calls Add; the insert reaches the database here.
                db.SaveChanges();
                return Guid;
            }
        }

        public static Guid Create(MarketEntities db, Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            // A non-empty Guid from the caller is kept; Guid.Empty is replaced by a new one.
            if (SeguridadUsuario.Guid == Guid.Empty)
                SeguridadUsuario.Guid = Guid.NewGuid();
            SeguridadUsuario.Activo = true;
            // GuidUsuario is the acting user and is recorded as both creator and last modifier.
            SeguridadUsuario.GuidUsuarioAlta = GuidUsuario;
            SeguridadUsuario.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            SeguridadUsuario.GuidUsuarioModif = GuidUsuario;
            // One server-time call feeds both dates. If GetServerTime returns 10:00, FechaAlta and
            // FechaModif are both 10:00.
            SeguridadUsuario.FechaModif = SeguridadUsuario.FechaAlta;
            db.Seguridad_Usuarios.Add(SeguridadUsuario);

            return SeguridadUsuario.Guid;
        }

        public static Guid Modify(Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosDataAccess.Modify(db, SeguridadUsuario, GuidUsuario);
                db.SaveChanges();
            }
            return SeguridadUsuario.Guid;
        }

        public static Guid Modify(MarketEntities db, Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            try
            {
                // An exception from Attach, such as when the object is already tracked by this
                // context, is swallowed and the method goes on to mark the entity Modified.
                db.Seguridad_Usuarios.Attach(SeguridadUsuario);
            }catch { }
            
            SeguridadUsuario.GuidUsuarioModif = GuidUsuario;
            SeguridadUsuario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Every Modify resets FechaEnviado to null, as Delete does.
            SeguridadUsuario.FechaEnviado = null;
            // Modified writes all mapped columns from the passed object. GuidUsuarioAlta,
            // FechaAlta and Password must therefore already hold the stored values, or they are
            // overwritten with whatever the object carries.
            db.Entry(SeguridadUsuario).State = System.Data.Entity.EntityState.Modified;

            return SeguridadUsuario.Guid;
        }

        public static Guid Save(Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = SeguridadUsuariosDataAccess.Save(db, SeguridadUsuario, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Seguridad_Usuarios SeguridadUsuario, Guid GuidUsuario)
        {
            // Picks Modify when any row, active or not, has this Guid, and Create otherwise;
            // Create then fills the audit fields.
            if (Exists(db, SeguridadUsuario.Guid))
                return Modify(db, SeguridadUsuario, GuidUsuario);
            else
                return Create(db, SeguridadUsuario, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Seguridad_Usuarios Seguridad_Usuario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                SeguridadUsuariosDataAccess.Delete(db, Seguridad_Usuario, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and that null is handed to the entity
            // overload unchanged.
            Delete(db, SeguridadUsuariosDataAccess.Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Seguridad_Usuarios Seguridad_Usuario, Guid GuidUsuario)
        {
            // Soft delete: the row is kept but marked inactive. The acting user and a single
            // timestamp are written to both the modif and baja pairs, so FechaBaja equals
            // FechaModif.
            Seguridad_Usuario.Activo = false;
            Seguridad_Usuario.GuidUsuarioModif = GuidUsuario;
            Seguridad_Usuario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Seguridad_Usuario.GuidUsuarioBaja = GuidUsuario;
            Seguridad_Usuario.FechaBaja = Seguridad_Usuario.FechaModif;
            Seguridad_Usuario.FechaEnviado = null;
            db.Entry(Seguridad_Usuario).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Builds a UsuarioEnt from a row; null input gives null.
        /// </summary>
        public static UsuarioEnt Convert(Seguridad_Usuarios item)
        {
            if (item == null)
                return null;
            UsuarioEnt usuario = new UsuarioEnt();
            usuario.Guid = item.Guid;
            usuario.Nombre = item.Nombre;
            usuario.UserName = item.UserName;
            // The stored Password value is copied into TokenKey; UsuarioEnt has no Password field
            // here.
            usuario.TokenKey = item.Password;
            usuario.Email = item.Email;
            usuario.IdSexo = item.IdSexo;
            usuario.GuidCaja = item.GuidCaja;
            usuario.Activo = item.Activo;

            return usuario;
        }        
    }
}
