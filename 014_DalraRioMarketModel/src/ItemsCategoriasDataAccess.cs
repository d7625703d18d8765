/*
 * Reads and writes item categories for each company (GuidEmpresa), with audit stamps and soft
 * deletes. Each operation has a self-contained overload that opens a context with an 1800-second
 * timeout, calls the overload taking a MarketEntities, and calls SaveChanges for writes. The
 * MarketEntities overloads only stage changes, so callers passing their own context must save it
 * themselves. Create, Modify and Delete stamp the user and the time from
 * MarketDateTimeDataAccess.GetServerTime. Modify and Delete clear FechaEnviado, which makes the
 * row pending again for ListAllEnt, and Enviado stamps it with server time.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class ItemsCategoriasDataAccess
    {
        #region Find

        #region No DB parameter

        public static Items_Categorias Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Once the using block disposes the context, the entity is detached; Modify,
                // Delete and Enviado can take it back because they set its entry state on their
                // own context.
                return Find(db, Guid);
            }
        }

        #endregion

        #region DB parameter

        public static Items_Categorias Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no category has this Guid; soft-deleted categories are returned as
            // well.
            return db.Items_Categorias.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion

        #endregion

        #region Exists

        #region No DB parameter

        public static bool Exists()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return Exists(db);
            }
        }

        #endregion

        #region DB parameter

        public static bool Exists(MarketEntities db)
        {
            // True when the table holds any category at all, of any company, active or not.
            return db.Items_Categorias.Count() > 0;
        }

        #endregion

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
            // Inactive rows count as existing, so Save sends a soft-deleted category down the
            // Modify path.
            return db.Items_Categorias.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion

        #endregion

        #region ListAll

        #region No DB parameter

        public static List<Items_Categorias> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db, GuidEmpresa);
            }
        }

        #endregion

        #region DB parameter

        public static List<Items_Categorias> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Only the company's active categories, sorted by Orden ascending; soft-deleted ones
            // are left out.
            return db.Items_Categorias.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).OrderBy(p => p.Orden).ToList();
        }

        #endregion

        #endregion

        #region ListAllConDtoEfectivo

        #region No DB parameter

        public static List<Items_Categorias> ListAllConDtoEfectivo(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAllConDtoEfectivo(db, GuidEmpresa);
            }
        }

        #endregion

        #region DB parameter

        public static List<Items_Categorias> ListAllConDtoEfectivo(MarketEntities db, Guid GuidEmpresa)
        {
            // Keeps active categories whose AjusteDtoEfectivo is set and nonzero, so a null and a
            // 0 adjustment are treated alike; no ordering is applied.
            return db.Items_Categorias.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo && p.AjusteDtoEfectivo.HasValue && p.AjusteDtoEfectivo != 0).ToList();
        }

        #endregion

        #endregion

        #region ListAll

        #region No DB parameter

        public static List<ItemsCategoriaEnt> ListAllEnt(
            Guid GuidEmpresa
            , bool bShippingPending = false
        )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAllEnt(db, GuidEmpresa, bShippingPending);
            }
        }

        #endregion

        #region DB parameter

        public static List<ItemsCategoriaEnt> ListAllEnt(
            MarketEntities db
            , Guid GuidEmpresa
            , bool bShippingPending = false
        )
        {
            // With bShippingPending false the second condition is always true, and every category
            // of the company comes back, inactive ones included. With true, only rows whose
            // FechaEnviado is null are kept: those never stamped by Enviado, or cleared since by
            // Modify or Delete.
            return db.Items_Categorias.Where(c => c.GuidEmpresa == GuidEmpresa
                    && (!bShippingPending || !c.FechaEnviado.HasValue)
                )
                .Select(c => new ItemsCategoriaEnt
                {
                    Guid = c.Guid,
                    GuidEmpresa = c.GuidEmpresa,
                    Descripcion = c.Descripcion,
                    Orden = c.Orden,
                    Activo = c.Activo
                })
            .ToList();
        }

        #endregion

        #endregion

        #region GetNextOrder

        #region No DB parameter

        public static int GetNextOrder(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return GetNextOrder(db, GuidEmpresa);
            }
        }

        #endregion

        #region DB parameter

        public static int GetNextOrder(MarketEntities db, Guid GuidEmpresa)
        {
            // Orders are spaced by 10. Active orders 10, 20 and 30 give 40, and a company with no
            // active category of positive order gets 10.
            int nUltimoOrden = 0;

            // The Count guard keeps Max from running on an empty set. Inactive categories are
            // ignored, so their order numbers can be handed out again.
            if (db.Items_Categorias.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo && p.Orden > 0).Count() > 0)
            {
                nUltimoOrden = db.Items_Categorias.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).Max(p => p.Orden);
            }

            return nUltimoOrden + 10;
        }

        #endregion

        #endregion

        #region Create

        #region No DB parameter

        /// <summary>
        /// Create and SaveChanges share one context; the returned Guid is the one assigned before
        /// saving.
        /// </summary>
        public static Guid Create(Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            Guid guidResult;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidResult = Create(db, ItemsCategoria, GuidUsuario);

                db.SaveChanges();
            }
            return guidResult;
        }

        #endregion

        #region DB parameter

        public static Guid Create(MarketEntities db, Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            // A Guid supplied by the caller is kept, and one is generated only when none is set.
            if (ItemsCategoria.Guid == Guid.Empty) ItemsCategoria.Guid = Guid.NewGuid();

            // New rows always start active, whatever the caller set.
            ItemsCategoria.Activo = true;
            ItemsCategoria.GuidUsuarioAlta = GuidUsuario;
            ItemsCategoria.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsCategoria.GuidUsuarioModif = GuidUsuario;
            // FechaModif reuses the creation time, so both stamps are identical on a new row.
            ItemsCategoria.FechaModif = ItemsCategoria.FechaAlta;

            // Add only stages the insert; nothing reaches the database until SaveChanges.
            db.Items_Categorias.Add(ItemsCategoria);

            return ItemsCategoria.Guid;
        }

        #endregion

        #endregion

        #region Modify

        #region No DB parameter

        public static Guid Modify(Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, ItemsCategoria, GuidUsuario);

                db.SaveChanges();
            }

            return ItemsCategoria.Guid;
        }

        #endregion

        #region DB parameter

        public static Guid Modify(MarketEntities db, Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            ItemsCategoria.GuidUsuarioModif = GuidUsuario;
            ItemsCategoria.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnviado returns the category to the set that ListAllEnt gives with
            // bShippingPending true.
            ItemsCategoria.FechaEnviado = null;

            // Setting the state to Modified attaches a detached entity and flags every property,
            // so the whole row is written from this instance.
            db.Entry(ItemsCategoria).State = System.Data.Entity.EntityState.Modified;

            return ItemsCategoria.Guid;
        }

        #endregion

        #endregion

        #region Save

        #region No DB parameter

        public static Guid Save(Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            Guid guidResult;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidResult = Save(db, ItemsCategoria, GuidUsuario);

                db.SaveChanges();
            }
            return guidResult;
        }

        #endregion

        #region DB parameter

        public static Guid Save(MarketEntities db, Items_Categorias ItemsCategoria, Guid GuidUsuario)
        {
            // An existing Guid, even one on a soft-deleted row, goes to Modify, which leaves
            // Activo as the instance holds it; any other Guid goes to Create.
            if (Exists(db, ItemsCategoria.Guid))
                return Modify(db, ItemsCategoria, GuidUsuario);
            else
                return Create(db, ItemsCategoria, GuidUsuario);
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
        /// The entity may come from another context; Delete sets its state on this new one, which
        /// attaches it before saving.
        /// </summary>
        public static void Delete(Items_Categorias Items_Categoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Items_Categoria, GuidUsuario);

                db.SaveChanges();
            }
        }

        #endregion

        #region DB parameter

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Precondition: the Guid must match a category, because Find returns null otherwise.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Items_Categorias Items_Categoria, Guid GuidUsuario)
        {
            // Soft delete: the row stays stored with Activo false. ListAll, ListAllConDtoEfectivo
            // and GetNextOrder stop seeing it, while Find and Exists still do.
            Items_Categoria.Activo = false;
            Items_Categoria.GuidUsuarioModif = GuidUsuario;
            Items_Categoria.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Categoria.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja takes the same server time as FechaModif, and FechaEnviado is cleared so
            // the deactivation shows as pending.
            Items_Categoria.FechaBaja = Items_Categoria.FechaModif;
            Items_Categoria.FechaEnviado = null;

            db.Entry(Items_Categoria).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #endregion

        #region Enviado

        #region No DB parameter

        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Precondition: the Guid must match a category, because Find returns null
                // otherwise.
                Enviado(db, Find(db, Guid));

                db.SaveChanges();
            }
        }

        #endregion

        #region DB parameter

        public static void Enviado(MarketEntities db, Items_Categorias Items_Categoria)
        {
            // Si el registro esta detachado lo re-añado
            try { db.Items_Categorias.Attach(Items_Categoria); } catch { }

            // Only FechaEnviado is set here, with no user audit fields; a later Modify or Delete
            // clears it again.
            Items_Categoria.FechaEnviado = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the entry Modified writes every column, so any other edits on this instance
            // are saved along with the stamp.
            db.Entry(Items_Categoria).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #endregion
   }
}
