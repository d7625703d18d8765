/*
 * Reads and writes combo detail lines. Each Items_Combos_Detalles row links a combo item
 * (GuidItemCombo) to a component item (GuidItemDetalle) with its own quantity and price. Each
 * operation has a self-contained overload that opens a MarketEntities context with an 1800-second
 * timeout, delegates, and saves for writes. The overload on a caller's context only stages
 * changes. Writes stamp the user and GetServerTime, Delete clears Activo instead of removing the
 * row, and Save picks Create or Modify by whether the Guid exists.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class ItemsCombosDetallesDataAccess
    {
        #region Find

        #region No DB parameter

        public static Items_Combos_Detalles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return Find(db, Guid);
            }
        }

        #endregion

        #region DB parameter

        public static Items_Combos_Detalles Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no detail line has this Guid; inactive lines are returned too.
            return db.Items_Combos_Detalles.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion

        #endregion

        #region FindByItems

        #region No DB parameter

        public static Items_Combos_Detalles Find(Guid GuidItemCombo, Guid GuidItemDetalle)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return Find(db, GuidItemCombo, GuidItemDetalle);
            }
        }

        #endregion

        #region DB parameter

        public static Items_Combos_Detalles Find(MarketEntities db, Guid GuidItemCombo, Guid GuidItemDetalle)
        {
            // Looks up the line for one combo and component pair, active or not. The result is
            // null when the pair is absent, and the first match when the pair appears more than
            // once.
            return db.Items_Combos_Detalles.Where(p => p.GuidItemCombo.Equals(GuidItemCombo) && p.GuidItemDetalle.Equals(GuidItemDetalle)).FirstOrDefault();
        }

        #endregion

        #endregion

        #region Exists

        #region No DB parameter

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        #endregion

        #region DB parameter

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Inactive lines count as existing, so Save modifies a soft-deleted line instead of
            // inserting it again.
            return db.Items_Combos_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion

        #endregion

        #region ListAll

        #region No DB parameter

        public static List<Items_Combos_Detalles> ListAll(Guid GuidItem)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db, GuidItem);
            }
        }

        #endregion

        #region DB parameter

        public static List<Items_Combos_Detalles> ListAll(MarketEntities db, Guid GuidItem)
        {
            // All lines of the combo, soft-deleted ones included, in no set order;
            // ListAllProductoEnt gives the active-only view.
            return db.Items_Combos_Detalles.Where(p => p.GuidItemCombo == GuidItem).ToList();
        }

        #endregion

        #endregion

        #region ListAllProductoEnt

        #region No DB parameter

        public static List<ProductoEnt> ListAllProductoEnt(Guid GuidItem)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAllProductoEnt(db, GuidItem);
            }
        }

        #endregion

        #region DB parameter

        public static List<ProductoEnt> ListAllProductoEnt(MarketEntities db, Guid GuidItem)
        {
            // Inner join with Items on GuidItemDetalle, so only active lines whose component item
            // exists are returned. Guid is the component's Guid and Descripcion comes from the
            // item, while Cantidad and Precio come from the detail line.
            return db.Items_Combos_Detalles.Where(p => p.Activo && p.GuidItemCombo == GuidItem)
                .Join(db.Items, d => d.GuidItemDetalle, i => i.Guid, (d, i) => new ProductoEnt
                {
                    Guid = d.GuidItemDetalle,
                    Descripcion = i.Descripcion,
                    Cantidad = d.Cantidad,
                    Precio = d.Precio
                })
            .ToList();
        }

        #endregion

        #endregion

        #region Create

        #region No DB parameter

        public static Guid Create(Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            Guid guidResult;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidResult = Create(db, ItemsCombosDetalle, GuidUsuario);

                db.SaveChanges();
            }

            return guidResult;
        }
        #endregion

        #region DB parameter

        public static Guid Create(MarketEntities db, Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            // A Guid supplied by the caller is kept, and one is generated only when none is set.
            if (ItemsCombosDetalle.Guid == Guid.Empty) ItemsCombosDetalle.Guid = Guid.NewGuid();

            // New lines always start active, whatever the caller set.
            ItemsCombosDetalle.Activo = true;
            ItemsCombosDetalle.GuidUsuarioAlta = GuidUsuario;
            ItemsCombosDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsCombosDetalle.GuidUsuarioModif = GuidUsuario;
            // FechaModif reuses the creation time, so both stamps match on a new line.
            ItemsCombosDetalle.FechaModif = ItemsCombosDetalle.FechaAlta;


            // Only staged; the insert happens at SaveChanges, either in the caller or in the
            // self-contained overload.
            db.Items_Combos_Detalles.Add(ItemsCombosDetalle);

            return ItemsCombosDetalle.Guid;
        }

        #endregion

        #endregion

        #region Modify

        #region No DB parameter

        public static Guid Modify(Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, ItemsCombosDetalle, GuidUsuario);

                db.SaveChanges();
            }

            return ItemsCombosDetalle.Guid;
        }
        #endregion

        #region DB parameter

        public static Guid Modify(MarketEntities db, Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            // Si el registro esta detachado lo re-añado
            try { db.Items_Combos_Detalles.Attach(ItemsCombosDetalle); } catch { }

            ItemsCombosDetalle.GuidUsuarioModif = GuidUsuario;
            ItemsCombosDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Setting the state to Modified flags every property, so the whole row is written from
            // this instance.
            db.Entry(ItemsCombosDetalle).State = System.Data.Entity.EntityState.Modified;

            return ItemsCombosDetalle.Guid;
        }

        #endregion

        #endregion

        #region Save

        #region No DB parameter

        public static Guid Save(Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            Guid guidResult;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidResult = Save(db, ItemsCombosDetalle, GuidUsuario);

                db.SaveChanges();
            }

            return guidResult;
        }
        #endregion

        #region DB parameter

        public static Guid Save(MarketEntities db, Items_Combos_Detalles ItemsCombosDetalle, Guid GuidUsuario)
        {
            // Modify does not reset Activo, so saving a soft-deleted line keeps whatever Activo
            // value the instance carries.
            if (Exists(db, ItemsCombosDetalle.Guid))
                return Modify(db, ItemsCombosDetalle, GuidUsuario);
            else
                return Create(db, ItemsCombosDetalle, GuidUsuario);
        }

        #endregion

        #endregion

        #region Delete

        #region No DB parameter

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
        /// The entity may come from another context; Delete sets its state on this new context
        /// before saving.
        /// </summary>
        public static void Delete(Items_Combos_Detalles Items_Combos_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Items_Combos_Detalle, GuidUsuario);

                db.SaveChanges();
            }
        }

        #endregion

        #region DB parameter

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Precondition: the Guid must match a detail line, because Find returns null
            // otherwise.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Items_Combos_Detalles Items_Combos_Detalle, Guid GuidUsuario)
        {
            // Soft delete: the line stays stored with Activo false. ListAllProductoEnt drops it,
            // while ListAll, Find and Exists still return it.
            Items_Combos_Detalle.Activo = false;
            Items_Combos_Detalle.GuidUsuarioModif = GuidUsuario;
            Items_Combos_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Combos_Detalle.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja shares the FechaModif timestamp, and the same user is recorded both as
            // modifier and as the one who deactivated the line.
            Items_Combos_Detalle.FechaBaja = Items_Combos_Detalle.FechaModif;

            db.Entry(Items_Combos_Detalle).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #endregion
    }
}
