using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using DalraRio.Market.Entities;
using System.Data.Entity.Infrastructure;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Static data access for Items_Agrupadores, keyed by Guid and listed per company. Overloads
    /// without a context own it and save; overloads that take a context leave SaveChanges to the
    /// caller.
    /// </summary>
    public class ItemsAgrupadoresDataAccess
    {
        #region Getters
        /// <summary>
        /// Find the Items_Agrupadores by Guid
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Items_Agrupadores Find(Guid Guid)
        {
            Items_Agrupadores oItems_Agrupadores;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oItems_Agrupadores = Find(db, Guid);
            }

            return oItems_Agrupadores;
        }
        /// <summary>
        /// Find the Items_Agrupadores by Guid using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Items_Agrupadores Find(MarketEntities db, Guid Guid)
        {
            // Returns null when not found; soft-deleted groups are returned as well.
            return db.Items_Agrupadores.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }
        /// <summary>
        /// Asserts if the Items_Agrupadores exist
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Boolean Exists(Guid Guid)
        {
            Boolean oExists ;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oExists = Exists(db, Guid);
            }

            return oExists;
        }
        /// <summary>
        /// Asserts if the Items_Agrupadores exist using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Boolean Exists(MarketEntities db, Guid Guid)
        {
            // Inactive groups count as existing, so Save modifies them instead of inserting.
            return db.Items_Agrupadores.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }
        /// <summary>
        /// List all the Items_Agrupadores
        /// </summary>
        /// <returns></returns>
        public static List<Items_Agrupadores> ListAll(Guid GuidEmpresa)
        {
            List<Items_Agrupadores> oListItems_Agrupadores;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oListItems_Agrupadores = ListAll(db, GuidEmpresa);
            }

            return oListItems_Agrupadores;
        }
        /// <summary>
        /// List all the Items_Agrupadores by Empresa
        /// </summary>
        /// <returns></returns>
        public static List<Items_Agrupadores> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Company filter only; inactive groups are included.
            return db.Items_Agrupadores.Where(p => p.GuidEmpresa == GuidEmpresa).ToList();
        }
        #endregion

        #region Modifiers
        /// <summary>
        /// Insert the Items_Agrupadores
        /// </summary>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(Items_Agrupadores ItemsAgrupador, Guid GuidUsuario)
        {
            Guid items_AgrupadoresGuid;
            
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items_AgrupadoresGuid = Create(db, ItemsAgrupador, GuidUsuario);
                // Create(db, ...) only stages the insert; this call writes it.
                db.SaveChanges();
            }

            // The Guid is set before saving, so the returned key is final.
            return items_AgrupadoresGuid;
        }
        /// <summary>
        /// Insert the Items_Agrupadores using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(MarketEntities db, Items_Agrupadores ItemsAgrupador, Guid GuidUsuario)
        {
            // An empty Guid means no key was supplied, and a new one is generated. Any other value
            // is used unchanged, so it must not clash with an existing row.
            if (ItemsAgrupador.Guid == System.Guid.Empty)
                ItemsAgrupador.Guid = System.Guid.NewGuid();
            // New groups always start active, with matching creation and modification audit
            // fields.
            ItemsAgrupador.Activo = true;
            ItemsAgrupador.GuidUsuarioAlta = GuidUsuario;
            // Server time avoids differences between client clocks in the audit fields.
            ItemsAgrupador.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsAgrupador.GuidUsuarioModif = GuidUsuario;
            ItemsAgrupador.FechaModif = ItemsAgrupador.FechaAlta;
            db.Items_Agrupadores.Add(ItemsAgrupador);

            return ItemsAgrupador.Guid;
        }
        /// <summary>
        /// Update the Items_Agrupadores
        /// </summary>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(Items_Agrupadores ItemsAgrupador, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ItemsAgrupador, GuidUsuario);
                db.SaveChanges();
            }

            return ItemsAgrupador.Guid;
        }
        /// <summary>
        /// Update the Items_Agrupadores using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(MarketEntities db, Items_Agrupadores ItemsAgrupador, Guid GuidUsuario)
        {
            // Exceptions from Attach, such as the entity already being tracked, are discarded.
            try { db.Items_Agrupadores.Attach(ItemsAgrupador); }
            catch { }

            ItemsAgrupador.GuidUsuarioModif = GuidUsuario;
            ItemsAgrupador.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Every column is written on save, including Activo and the creation fields.
            db.Entry(ItemsAgrupador).State = System.Data.Entity.EntityState.Modified;

            return ItemsAgrupador.Guid;
        }
        /// <summary>
        /// Save a Items_Agrupadores (Create If doesn't exist, Modify Otherwise)
        /// </summary>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(Items_Agrupadores ItemsAgrupador, Guid GuidUsuario)
        {
            Guid items_AgrupadoresGuid;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items_AgrupadoresGuid = Save(db, ItemsAgrupador, GuidUsuario);
                db.SaveChanges();
            }

            return items_AgrupadoresGuid;
        }
        /// <summary>
        /// Save a Items_Agrupadores (Create If doesn't exist, Modify Otherwise) using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ItemsAgrupador"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(MarketEntities db, Items_Agrupadores ItemsAgrupador, Guid GuidUsuario )
        {
            // Upsert keyed on Guid; the existence check and the write are separate round trips.
            return Exists(db, ItemsAgrupador.Guid) ? Modify(db, ItemsAgrupador, GuidUsuario) : Create(db, ItemsAgrupador, GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Items_Agrupadores
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Items_Agrupadores
        /// </summary>
        /// <param name="Items_Agrupador"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Items_Agrupadores Items_Agrupador, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Items_Agrupador, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Items_Agrupadores using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid leads to a NullReferenceException in the following Delete.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Items_Agrupadores using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Items_Agrupador"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Items_Agrupadores Items_Agrupador, Guid GuidUsuario)
        {
            // Soft delete: the group stays in the table but is marked inactive and stamped with
            // the deleting user and time.
            Items_Agrupador.Activo = false;
            Items_Agrupador.GuidUsuarioModif = GuidUsuario;
            Items_Agrupador.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Agrupador.GuidUsuarioBaja = GuidUsuario;
            // Shares the instant with FechaModif set above.
            Items_Agrupador.FechaBaja = Items_Agrupador.FechaModif;
            // Full-row update, so a detached object passed in replaces the stored values.
            db.Entry(Items_Agrupador).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
