/*
 * Reads and writes warehouse rows (Items_Depositos) through the Entity Framework context
 * MarketEntities. Nearly every operation comes in two overloads. One opens its own context with a
 * 30-minute command timeout, delegates, and for writes calls SaveChanges before disposing the
 * context. The other takes a caller's context and only stages changes, so several calls can share
 * one SaveChanges. Save picks Modify or Create by checking Exists first, Create and Delete stamp
 * user and server-time audit fields, and Delete only deactivates the row rather than removing it.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsDepositosDataAccess
    {
        #region Gets y Finds
        public static Items_Depositos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 1800 lets each query run up to 30 minutes;
                // every self-contained overload in this class uses the same value.
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Items_Depositos Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row has this Guid; FirstOrDefault on the set queries the
            // database, so rows not yet tracked by the context are found too.
            return db.Items_Depositos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static ItemsDepositoEnt GetBySucursal(Guid GuidSucursal)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetBySucursal(db, GuidSucursal);
            }
        }

        public static ItemsDepositoEnt GetBySucursal(MarketEntities db, Guid GuidSucursal)
        {
            // If a branch has several warehouse rows, the first one the database returns is used;
            // there is no ordering and no Activo filter.
            var item = db.Items_Depositos.FirstOrDefault(p => p.GuidSucursal.Equals(GuidSucursal));

            return Convert(item);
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
            // Count() > 0 is translated into a count query, so only a number comes back, not the
            // rows.
            return db.Items_Depositos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Items_Depositos> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }

        /// <summary>
        /// The query is built and run in the caller's context and materialized with ToList, so the
        /// result stays usable after the wrapper overload disposes that context.
        /// </summary>
        public static List<Items_Depositos> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Only active warehouses of active branches are listed.
            return db.Sucursales
                .Where(s => s.Activo && s.GuidEmpresa == GuidEmpresa)
                .Join(db.Items_Depositos, s => s.Guid, d => d.GuidSucursal, (s, d) => d)
                .Where(d => d.Activo)
                .ToList();
        }

        public static List<Items_Depositos> ListAll(List<Guid> GuidSucursales)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidSucursales);
            }
        }

        public static List<Items_Depositos> ListAll(MarketEntities db, List<Guid> GuidSucursales)
        {
            // Contains on the local list becomes an SQL IN clause; an empty list matches nothing
            // and yields an empty result.
            return db.Items_Depositos.Where(p => p.Activo && GuidSucursales.Contains(p.GuidSucursal)).ToList();
        }
        #endregion

        #region Creates, Modifies, Saves y Deletes
        public static Guid Create(Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, ItemsDeposito, GuidUsuario);
                // Create only adds the entity to the context, so without this SaveChanges nothing
                // would reach the database.
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            // A non-empty Guid set by the caller is kept and only Guid.Empty is replaced, so the
            // returned value is the key the row will be stored with.
            if (ItemsDeposito.Guid == Guid.Empty)
                ItemsDeposito.Guid = Guid.NewGuid();

            ItemsDeposito.Activo = true;
            ItemsDeposito.GuidUsuarioAlta = GuidUsuario;
            // Server time is read once and copied into FechaModif, so a new row starts with
            // identical creation and modification timestamps.
            ItemsDeposito.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsDeposito.GuidUsuarioModif = GuidUsuario;
            ItemsDeposito.FechaModif = ItemsDeposito.FechaAlta;

            db.Items_Depositos.Add(ItemsDeposito);

            return ItemsDeposito.Guid;
        }

        public static Guid Modify(Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ItemsDeposito, GuidUsuario);
                db.SaveChanges();
            }

            // The Guid is returned as passed in; Modify never assigns a new key.
            return ItemsDeposito.Guid;
        }

        /// <summary>
        /// Attach throws when an entity with the same key is already tracked. That error is
        /// swallowed, and the tracked copy is then left as it was. Otherwise the entry is marked
        /// Modified, so values set before the call are saved too.
        /// </summary>
        public static Guid Modify(MarketEntities db, Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            try { db.Items_Depositos.Attach(ItemsDeposito); db.Entry(ItemsDeposito).State = EntityState.Modified; }
            catch { }

            // These are set after the entry is marked Modified; a Modified entry writes all its
            // properties, so the new user and time go into the same update.
            ItemsDeposito.GuidUsuarioModif = GuidUsuario;
            ItemsDeposito.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            return ItemsDeposito.Guid;
        }

        public static Guid Save(Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, ItemsDeposito, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Items_Depositos ItemsDeposito, Guid GuidUsuario)
        {
            // Existence is checked in the database by Guid, so an entity still holding Guid.Empty
            // goes to Create, which assigns a fresh key, unless a row stored with Guid.Empty
            // exists.
            if (Exists(db, ItemsDeposito.Guid))
                return Modify(db, ItemsDeposito, GuidUsuario);
            else
                return Create(db, ItemsDeposito, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Items_Depositos Items_Deposito, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Attaching makes the detached entity tracked as Unchanged, so the soft-delete
                // edits made next are detected at SaveChanges and written as an update of just
                // those columns.
                db.Items_Depositos.Attach(Items_Deposito);
                Delete(db, Items_Deposito, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Looks the row up in the same context so the soft-delete edits land on the instance
            // that context tracks.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Items_Depositos Items_Deposito, Guid GuidUsuario)
        {
            // The row is not removed: clearing Activo hides it from both ListAll overloads, which
            // filter on Activo, while Find, Exists and GetBySucursal still return it.
            Items_Deposito.Activo = false;
            Items_Deposito.GuidUsuarioModif = GuidUsuario;
            Items_Deposito.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Deposito.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja copies FechaModif, so deactivation and last modification carry the same
            // server timestamp.
            Items_Deposito.FechaBaja = Items_Deposito.FechaModif;
        }
        #endregion

        #region Converts
        /// <summary>
        /// Copies only these four fields into ItemsDepositoEnt; the audit columns are not carried
        /// over.
        /// </summary>
        public static ItemsDepositoEnt Convert(Items_Depositos item)
        {
            return new ItemsDepositoEnt
            {
                Guid = item.Guid,
                GuidSucursal = item.GuidSucursal,
                Nombre = item.Nombre,
                Activo = item.Activo
            };
        }
        #endregion
    }
}
