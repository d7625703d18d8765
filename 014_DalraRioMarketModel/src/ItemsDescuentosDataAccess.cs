/*
 * Manages item discount rows per company with soft delete and audit fields. Wrapper methods each
 * open a context, set a 30-minute command timeout, call the matching context overload and save
 * when they write. Context overloads stage changes and leave saving to the caller. Create and
 * Modify take the server time from MarketDateTimeDataAccess.GetServerTime. Delete only clears
 * Activo, and ListAll filters on Activo, so deleted discounts stay in the table but drop out of
 * lists.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsDescuentosDataAccess
    {
        #region Read/Find

        public static Items_Descuentos Find(Guid Guid)
        {
            Items_Descuentos Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Find(Db, Guid);
            }

            return Response;
        }

        public static Items_Descuentos Find(MarketEntities db, Guid Guid)
        {
            // Finds a discount by Guid whether active or not, returning null when absent. When
            // called through the wrapper, the entity comes back detached from a disposed context.
            return db.Items_Descuentos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool Response = false;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Exists(Db, Guid);
            }

            return Response;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Inactive rows count as existing, so Save treats a soft-deleted discount as an
            // update.
            return db.Items_Descuentos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion Read/Find

        #region List

        public static List<Items_Descuentos> ListAll(Guid GuidEmpresa)
        {
            List<Items_Descuentos> Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = ListAll(Db, GuidEmpresa);
            }

            return Response;
        }

        public static List<Items_Descuentos> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Returns only active discounts of the given company, in no set order. An empty list
            // means none are active.
            return db.Items_Descuentos.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();
        }
        #endregion List

        #region Create/Modify/Save

        public static Guid Create(Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Create(Db, ItemsDescuento, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;

        }

        /// <summary>
        /// Adds the discount to the context without saving. It keeps a caller-supplied Guid or
        /// creates one when empty, forces Activo, and sets both audit pairs to the same user and
        /// the same server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            if (ItemsDescuento.Guid == Guid.Empty)
                ItemsDescuento.Guid = Guid.NewGuid();

            ItemsDescuento.Activo = true;
            ItemsDescuento.GuidUsuarioAlta = GuidUsuario;
            ItemsDescuento.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            ItemsDescuento.GuidUsuarioModif = GuidUsuario;
            ItemsDescuento.FechaModif = ItemsDescuento.FechaAlta;

            db.Items_Descuentos.Add(ItemsDescuento);
            return ItemsDescuento.Guid;
        }


        public static Guid Modify(Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Modify(Db, ItemsDescuento, GuidUsuario);

                Db.SaveChanges();
            }

            return ItemsDescuento.Guid;

        }

        public static Guid Modify(MarketEntities db, Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            // Exceptions from Attach are ignored, so the audit stamp and the Modified state are
            // set regardless.
            try { db.Items_Descuentos.Attach(ItemsDescuento); } catch { }

            ItemsDescuento.GuidUsuarioModif = GuidUsuario;
            ItemsDescuento.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // With the entry Modified, SaveChanges updates every mapped column from this instance.
            db.Entry(ItemsDescuento).State = System.Data.Entity.EntityState.Modified;

            return ItemsDescuento.Guid;
        }


        public static Guid Save(Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Save(Db, ItemsDescuento, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;
        }

        public static Guid Save(MarketEntities db, Items_Descuentos ItemsDescuento, Guid GuidUsuario)
        {
            // Existence by Guid, active or not, sends the entity to Modify, and otherwise to
            // Create. An empty Guid usually means Create, which then assigns one.
            if (Exists(db, ItemsDescuento.Guid))
                return Modify(db, ItemsDescuento, GuidUsuario);
            else
                return Create(db, ItemsDescuento, GuidUsuario);
        }

        #endregion Create/Modify/Save

        #region Delete

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Delete(Db, Guid, GuidUsuario);

                Db.SaveChanges();
            }

        }

        public static void Delete(Items_Descuentos Items_Descuento, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Delete(Db, Items_Descuento, GuidUsuario);

                Db.SaveChanges();
            }

        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft-deletes by clearing Activo and filling the baja fields with the same user and time
        /// as the modification stamp. The entry state set here also attaches an instance that is
        /// not yet tracked.
        /// </summary>
        public static void Delete(MarketEntities db, Items_Descuentos Items_Descuento, Guid GuidUsuario)
        {

            Items_Descuento.Activo = false;

            Items_Descuento.GuidUsuarioModif = GuidUsuario;
            Items_Descuento.FechaModif = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            Items_Descuento.GuidUsuarioBaja = GuidUsuario;
            Items_Descuento.FechaBaja = Items_Descuento.FechaModif;

            db.Entry(Items_Descuento).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion Delete
    }
}
