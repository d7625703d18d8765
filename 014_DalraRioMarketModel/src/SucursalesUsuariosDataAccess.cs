/*
 * Manages the links between branches and users (Sucursales_Usuarios) in the same two-layer form as
 * the branch code. Overloads without a context open a MarketEntities context, mostly with an
 * 1800-second timeout, and call SaveChanges; overloads that take db only change that context.
 * Links are found by their own Guid or by the branch and user pair, created with audit stamps,
 * updated by marking the whole entity Modified, and removed by turning Activo off. Save picks
 * Modify or Create by whether the link's Guid exists.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class SucursalesUsuariosDataAccess
    {
        public static Sucursales_Usuarios Find(Guid Guid) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, Guid); } }
        public static Sucursales_Usuarios Find(MarketEntities db, Guid Guid) { return db.Sucursales_Usuarios.Where(p => p.Guid.Equals(Guid)).FirstOrDefault(); }

        public static Sucursales_Usuarios Find(Guid GuidSucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, GuidSucursal, GuidUsuario); } }
        /// <summary>
        /// Returns the first link for the pair, active or not, unlike the pair Exists, which counts
        /// only active links.
        /// </summary>
        public static Sucursales_Usuarios Find(MarketEntities db, Guid GuidSucursal, Guid GuidUsuario) { return db.Sucursales_Usuarios.Where(p => p.GuidSucursal.Equals(GuidSucursal) && p.GuidUsuario.Equals(GuidUsuario)).FirstOrDefault(); }

        /// <summary>
        /// Ignores Activo, so Save treats an inactive link as existing and modifies it.
        /// </summary>
        public static bool Exists(Guid Guid) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Exists(db, Guid); } }
        public static bool Exists(MarketEntities db, Guid Guid) { return db.Sucursales_Usuarios.Where(p => p.Guid.Equals(Guid)).Count() > 0; }

        public static bool Exists(Guid GuidSucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Exists(db, GuidSucursal, GuidUsuario); } }
        public static bool Exists(MarketEntities db, Guid GuidSucursal, Guid GuidUsuario) { return db.Sucursales_Usuarios.Where(p => p.GuidSucursal.Equals(GuidSucursal) && p.GuidUsuario.Equals(GuidUsuario) && p.Activo == true).Count() > 0; }

        /// <summary>
        /// Returns every link for every branch and user, inactive ones included.
        /// </summary>
        public static List<Sucursales_Usuarios> ListAll() { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return ListAll(db); } }
        public static List<Sucursales_Usuarios> ListAll(MarketEntities db) { return db.Sucursales_Usuarios.ToList(); }

        public static Guid Create(Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Guid Guid = Create(db, SucursalesUsuario, GuidUsuario); db.SaveChanges(); return Guid; } }
        /// <summary>
        /// Keeps a non-empty Guid given by the caller, forces Activo to true and gives FechaAlta
        /// and FechaModif the same server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario)
        {
            if (SucursalesUsuario.Guid == Guid.Empty)
                SucursalesUsuario.Guid = Guid.NewGuid();
            SucursalesUsuario.Activo = true;
            SucursalesUsuario.GuidUsuarioAlta = GuidUsuario;
            SucursalesUsuario.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            SucursalesUsuario.GuidUsuarioModif = GuidUsuario;
            SucursalesUsuario.FechaModif = SucursalesUsuario.FechaAlta;

            db.Sucursales_Usuarios.Add(SucursalesUsuario);
            return SucursalesUsuario.Guid;
        }

        /// <summary>
        /// This wrapper leaves the command timeout at the context default. Each call adds a new
        /// row, even when the pair already has a link.
        /// </summary>
        public static void Create(Guid GuidSucursal, Guid GuidUsuario, Guid GuidUsuarioAlta) { using (MarketEntities db = new MarketEntities()) { Create(db, GuidSucursal, GuidUsuario, GuidUsuarioAlta); db.SaveChanges(); } }
        public static void Create(MarketEntities db, Guid GuidSucursal, Guid GuidUsuario, Guid GuidUsuarioAlta)
        {
            // A single server time read feeds both FechaAlta and FechaModif.
            DateTime ahora = MarketDateTimeDataAccess.GetServerTime(db);

            Sucursales_Usuarios su = new Sucursales_Usuarios() { Guid = Guid.NewGuid(), GuidSucursal = GuidSucursal, GuidUsuario = GuidUsuario, GuidUsuarioAlta = GuidUsuarioAlta, FechaAlta = ahora, GuidUsuarioModif = GuidUsuarioAlta, FechaModif = ahora, Activo = true };
            db.Sucursales_Usuarios.Add(su);
        }

        public static Guid Modify(Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Modify(db, SucursalesUsuario, GuidUsuario); db.SaveChanges(); return SucursalesUsuario.Guid; } }
        public static Guid Modify(MarketEntities db, Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario)
        {
            // An exception from Attach, such as when an instance with the same key is already
            // tracked, is ignored and the method goes on.
            try { db.Sucursales_Usuarios.Attach(SucursalesUsuario); }
            catch { }

            SucursalesUsuario.GuidUsuarioModif = GuidUsuario;
            SucursalesUsuario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking the entity Modified makes SaveChanges write every column from this instance,
            // not just the audit fields set above.
            db.Entry(SucursalesUsuario).State = System.Data.Entity.EntityState.Modified;

            return SucursalesUsuario.Guid;
        }

        public static Guid Save(Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Guid Guid = Save(db, SucursalesUsuario, GuidUsuario); db.SaveChanges(); return Guid; } }
        public static Guid Save(MarketEntities db, Sucursales_Usuarios SucursalesUsuario, Guid GuidUsuario)
        {
            // Guid.Empty normally matches no row, so a new link goes to Create and gets a fresh
            // key.
            if (Exists(db, SucursalesUsuario.Guid))
                return Modify(db, SucursalesUsuario, GuidUsuario);
            else
                return Create(db, SucursalesUsuario, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Delete(db, Guid, GuidUsuario); db.SaveChanges(); } }
        /// <summary>
        /// The entity does not need to be attached here, because setting its state to Modified
        /// inside Delete attaches it to this context.
        /// </summary>
        public static void Delete(Sucursales_Usuarios Sucursales_Usuario, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Delete(db, Sucursales_Usuario, GuidUsuario); db.SaveChanges(); } }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario) { Delete(db, Find(db, Guid), GuidUsuario); }

        /// <summary>
        /// Soft delete: the link row stays, with Activo false, the deactivating user recorded and
        /// FechaBaja equal to FechaModif.
        /// </summary>
        public static void Delete(MarketEntities db, Sucursales_Usuarios Sucursales_Usuario, Guid GuidUsuario)
        {
            Sucursales_Usuario.Activo = false;
            Sucursales_Usuario.GuidUsuarioModif = GuidUsuario;
            Sucursales_Usuario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Sucursales_Usuario.GuidUsuarioBaja = GuidUsuario;
            Sucursales_Usuario.FechaBaja = Sucursales_Usuario.FechaModif;
            db.Entry(Sucursales_Usuario).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
