/*
 * Provides static read and write access to Cajas rows through a MarketEntities context. As with
 * the other row-level classes, each operation either opens its own context with a 30 * 60 = 1800
 * second command timeout and saves, or stages changes on a context the caller passes and saves
 * later. Listing can be restricted to active rows and to a set of branch Guids. Writes set no user
 * or time stamps, and deletion only clears Activo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    // RowLevel Access Class Definition
    public class CajasDataAccess
    {
        /// <summary>
        /// The entity is returned after its context is disposed, so it is untracked.
        /// </summary>
        public static Cajas Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Find(db, Guid);
            }
        }

        public static Cajas Find(MarketEntities db, Guid Guid)
        {
            // Returns null if no row has this Guid.
            return db.Cajas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Count query only. Save uses it to pick Modify or Create.
            return db.Cajas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas> ListAll(List<Guid> GuidSucursales, bool bSoloActivas = true)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return ListAll(db, GuidSucursales, bSoloActivas);
            }
        }

        public static List<Cajas> ListAll(MarketEntities db, List<Guid> GuidSucursales, bool bSoloActivas = true)
        {
            // A row passes when it is active or bSoloActivas is false, and when it has no
            // GuidSucursal or its GuidSucursal is in the list. Example: with GuidSucursales
            // holding A, rows for branch A and rows with no branch are returned, and rows for
            // branch B are not. Results are sorted by Nombre.
            return db.Cajas.Where(p => ((!bSoloActivas || p.Activo) && (!p.GuidSucursal.HasValue || GuidSucursales.Contains(p.GuidSucursal.Value)))).OrderBy(p => p.Nombre).ToList();
        }

        public static Guid Create(Cajas Caja, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Create(db, Caja, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Only the key is filled in before adding: an empty Guid gets a new value. Nothing is
        /// saved until the caller runs SaveChanges.
        /// </summary>
        public static Guid Create(MarketEntities db, Cajas Caja, Guid GuidUsuario)
        {
            if (Caja.Guid == Guid.Empty) Caja.Guid = Guid.NewGuid();

            db.Cajas.Add(Caja);
            return Caja.Guid;
        }

        public static Guid Modify(Cajas Caja, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, Caja, GuidUsuario);
                db.SaveChanges();
            }

            return Caja.Guid;
        }

        /// <summary>
        /// Exceptions from Attach, such as a key already tracked by this context, are discarded.
        /// Marking the entry Modified updates every mapped column from this object.
        /// </summary>
        public static Guid Modify(MarketEntities db, Cajas Caja, Guid GuidUsuario)
        {
            try
            {
                db.Cajas.Attach(Caja);
            }
            catch { };

            db.Entry(Caja).State = System.Data.Entity.EntityState.Modified;

            return Caja.Guid;
        }

        public static Guid Save(Cajas Caja, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Save(db, Caja, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Update when the Guid exists, otherwise insert, assigning a new Guid if it was empty.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas Caja, Guid GuidUsuario)
        {
            if (Exists(db, Caja.Guid))
                return Modify(db, Caja, GuidUsuario);
            else
                return Create(db, Caja, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Cajas Caja, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Caja, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find yields null for an unknown Guid, so pass only Guids of existing rows.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Cajas Caja, Guid GuidUsuario)
        {
            // Soft delete: only Activo changes, and no user or date is recorded. The caller must
            // save.
            Caja.Activo = false;
            db.Entry(Caja).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
