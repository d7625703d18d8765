/*
 * Reads and writes branch rows (Sucursales) through Entity Framework. Each operation comes in two
 * forms: one opens its own MarketEntities context with an 1800-second command timeout and, for
 * writes, calls SaveChanges; the other works on a caller's context and leaves saving to the
 * caller. Save chooses Modify or Create by key, and Delete only marks rows inactive and records
 * audit data. Convert maps a row to the SucursalEnt returned by GetByEmpresa. Creation,
 * modification and deactivation stamp the user and the time from
 * MarketDateTimeDataAccess.GetServerTime.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class SucursalesDataAccess
    {
        #region Acceso a Datos
        /// <summary>
        /// Returns null when no row has this Guid. The overloads that take a context let several
        /// calls share one context and one SaveChanges.
        /// </summary>
        public static Sucursales Find(Guid Guid) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Find(db, Guid); } }
        public static Sucursales Find(MarketEntities db, Guid Guid) { return db.Sucursales.Where(p => p.Guid.Equals(Guid)).FirstOrDefault(); }

        /// <summary>
        /// Returns only the first branch of the company. FirstOrDefault yields null when there is
        /// none, so an empty company returns null.
        /// </summary>
        public static SucursalEnt GetByEmpresa(Guid GuidEmpresa) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return GetByEmpresa(db, GuidEmpresa); } }
        public static SucursalEnt GetByEmpresa(MarketEntities db, Guid GuidEmpresa) { Sucursales item = db.Sucursales.Where(p => p.GuidEmpresa.Equals(GuidEmpresa)).FirstOrDefault(); return item == null ? null : Convert(item); }

        /// <summary>
        /// Counts rows with the key whatever their Activo value, so a deactivated branch still
        /// exists here.
        /// </summary>
        public static bool Exists(Guid Guid) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return Exists(db, Guid); } }
        public static bool Exists(MarketEntities db, Guid Guid) { return db.Sucursales.Where(p => p.Guid.Equals(Guid)).Count() > 0; }

        /// <summary>
        /// Includes inactive branches, which the overload that also takes a user filters out.
        /// </summary>
        public static List<Sucursales> ListAll(Guid GuidEmpresa) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return ListAll(db, GuidEmpresa); } }
        public static List<Sucursales> ListAll(MarketEntities db, Guid GuidEmpresa) { return db.Sucursales.Where(p => p.GuidEmpresa == GuidEmpresa).ToList(); }

        public static List<Sucursales> ListAll(Guid GuidEmpresa, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; return ListAll(db, GuidEmpresa, GuidUsuario); } }
        /// <summary>
        /// Keeps branches that are active, belong to the company and have an active link to the
        /// user. The join has no Distinct, so a user with two active links to one branch gets that
        /// branch twice.
        /// </summary>
        public static List<Sucursales> ListAll(MarketEntities db, Guid GuidEmpresa, Guid GuidUsuario) { return db.Sucursales_Usuarios.Where(su => su.GuidUsuario == GuidUsuario && su.Activo == true).Join(db.Sucursales, su => su.GuidSucursal, s => s.Guid, (su, s) => new { su, s }).Where(h => h.s.GuidEmpresa == GuidEmpresa && h.s.Activo == true).Select(h => h.s).ToList(); }

        public static Guid Create(Sucursales Sucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Guid Guid = Create(db, Sucursal, GuidUsuario); db.SaveChanges(); return Guid; } }
        /// <summary>
        /// A Guid set by the caller is kept, and only Guid.Empty gets a new one. Activo is forced
        /// to true, and both audit pairs get one server time, so FechaModif equals FechaAlta on a
        /// new row. The row is only added to the context until SaveChanges runs.
        /// </summary>
        public static Guid Create(MarketEntities db, Sucursales Sucursal, Guid GuidUsuario)
        {
            if (Sucursal.Guid == Guid.Empty)
                Sucursal.Guid = Guid.NewGuid();
            Sucursal.Activo = true;
            Sucursal.GuidUsuarioAlta = GuidUsuario;
            Sucursal.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Sucursal.GuidUsuarioModif = GuidUsuario;
            Sucursal.FechaModif = Sucursal.FechaAlta;

            db.Sucursales.Add(Sucursal);
            return Sucursal.Guid;
        }

        public static Guid Modify(Sucursales Sucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Modify(db, Sucursal, GuidUsuario); db.SaveChanges(); return Sucursal.Guid; } }
        public static Guid Modify(MarketEntities db, Sucursales Sucursal, Guid GuidUsuario)
        {
            // The tracked instance for this key receives the passed values, so changed fields are
            // saved whether the entity was loaded from this same db or comes in detached.
            Sucursales Tracked = Find(db, Sucursal.Guid);
            if (Tracked != null) { db.Entry(Tracked).CurrentValues.SetValues(Sucursal); Sucursal = Tracked; }
            else
            {
                try { db.Sucursales.Attach(Sucursal); }
                catch { }
            }

            // The audit properties are set on the tracked instance.
            Sucursal.GuidUsuarioModif = GuidUsuario;
            Sucursal.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            return Sucursal.Guid;
        }

        public static Guid Save(Sucursales Sucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Guid Guid = Save(db, Sucursal, GuidUsuario); db.SaveChanges(); return Guid; } }
        /// <summary>
        /// Picks the path by key: a branch with Guid.Empty normally matches no row, so it goes to
        /// Create, which assigns a new key.
        /// </summary>
        public static Guid Save(MarketEntities db, Sucursales Sucursal, Guid GuidUsuario)
        {
            if (Exists(db, Sucursal.Guid))
                return Modify(db, Sucursal, GuidUsuario);
            else
                return Create(db, Sucursal, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; Delete(db, Guid, GuidUsuario); db.SaveChanges(); } }
        /// <summary>
        /// The detached branch is attached first so that the flag and audit changes made by the
        /// shared Delete are tracked and saved.
        /// </summary>
        public static void Delete(Sucursales Sucursal, Guid GuidUsuario) { using (MarketEntities db = new MarketEntities()) { db.Database.CommandTimeout = 1800; db.Sucursales.Attach(Sucursal); Delete(db, Sucursal, GuidUsuario); db.SaveChanges(); } }
        /// <summary>
        /// Loads the row into the given context so that the changes below reach the database on the
        /// caller's SaveChanges.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario) { Delete(db, Find(db, Guid), GuidUsuario); }

        /// <summary>
        /// Soft delete: the row stays and Activo becomes false. Unlike the link version, this does
        /// not set the entity state, so the changes are saved only if db tracks the instance.
        /// </summary>
        public static void Delete(MarketEntities db, Sucursales Sucursal, Guid GuidUsuario)
        {
            Sucursal.Activo = false;
            Sucursal.GuidUsuarioModif = GuidUsuario;
            Sucursal.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Sucursal.GuidUsuarioBaja = GuidUsuario;
            Sucursal.FechaBaja = Sucursal.FechaModif;
        }
        #endregion

        #region Transformacion
        /// <summary>
        /// Copies six properties; audit fields such as FechaAlta and the user Guids are not carried
        /// into SucursalEnt.
        /// </summary>
        public static SucursalEnt Convert(Sucursales item)
        {
            SucursalEnt sucursal = new SucursalEnt();
            sucursal.Guid = item.Guid;
            sucursal.GuidEmpresa = item.GuidEmpresa;
            sucursal.Nombre = item.Nombre;
            sucursal.Activo = item.Activo;
            sucursal.CertificatePath = item.CertificatePath;
            sucursal.NroImpositivo = item.NroImpositivo;

            return sucursal;
        }
        #endregion
    }
}
