/*
 * Reads and writes Items rows and lists derived from them for a company (GuidEmpresa), following
 * the same two-form pattern as ItemsComposicionesDataAccess. Each context-owning overload opens a
 * MarketEntities context with an 1800 second command timeout and delegates to the overload that
 * takes db; for writes it then saves. Writes stamp user and server-time audit fields, and Delete
 * is logical and also passes the item's barcode rows to ItemsCodigosBarrasDataAccess.Delete on the
 * same context. FechaEnviado marks pending shipment: Modify and Delete clear it, Enviado sets it,
 * and ListAllEnt with bShippingPending returns only items where it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
	public class ItemsDataAccess
    {
        public static Items Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Find(db, Guid);
            }
        }
        public static Items Find(MarketEntities db, Guid Guid)
        {
            // Matches any row with the Guid, active or not, and returns null when none does.
            return db.Items.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static Items Find(string sTexto, bool bSoloActivos = true)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Find(db, sTexto, bSoloActivos);
            }
        }
        public static Items Find(MarketEntities db, string sTexto, bool bSoloActivos = true)
        {
            // With bSoloActivos true only active rows qualify; with false the first clause is
            // always true and inactive rows match too. The text must equal either Codigo or
            // Descripcion, and when several rows match, FirstOrDefault returns just one.
            return db.Items.FirstOrDefault(p => (!bSoloActivos || p.Activo == bSoloActivos) && (p.Codigo == sTexto || p.Descripcion.Equals(sTexto)));
        }

        public static Items FindByChildren(Guid GuidChildren)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return FindByChildren(db, GuidChildren);
            }
        }
        public static Items FindByChildren(MarketEntities db, Guid GuidChildren)
        {
            // Has no Activo filter and returns null when no item carries this GuidChildren.
            return db.Items.FirstOrDefault(p => p.GuidChildren == GuidChildren);
        }

        public static bool Exists()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Exists(db);
            }
        }
        public static bool Exists(MarketEntities db)
        {
            // True when the table has any row at all, for any company and regardless of Activo.
            return db.Items.Count() > 0;
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Exists(db, Guid);
            }
        }
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Counts inactive rows too, so Save on a logically deleted item modifies it rather
            // than creating a new one.
            return db.Items.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static int GetNextOrder(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return GetNextOrder(db, GuidEmpresa);
            }
        }
        /// <summary>
        /// Returns the highest Orden among the company's active items plus 10, leaving steps of 10
        /// between positions. Example: active items with Orden 10, 20 and 30 give 40. When no
        /// active item has Orden above 0, Max is skipped and the result is 0 + 10 = 10.
        /// </summary>
        public static int GetNextOrder(MarketEntities db, Guid GuidEmpresa)
        {
            int orden = 0;
            // The guard keeps Max from running over an empty set of rows.
            if(db.Items.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo && p.Orden > 0).Count() > 0)
            {
                orden = db.Items.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).Max(p => p.Orden);
            }
            return orden + 10;
        }

        public static List<Items> ListAll(Guid GuidEmpresa, bool bSoloActivos = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAll(db, GuidEmpresa, bSoloActivos);
            }
        }        
        /// <summary>
        /// bSoloActivos false (the default) lists all rows of the company; true restricts the list
        /// to active ones.
        /// </summary>
        public static List<Items> ListAll(MarketEntities db, Guid GuidEmpresa, bool bSoloActivos = false)
        {
            return db.Items.Where(p => p.GuidEmpresa == GuidEmpresa && (!bSoloActivos || p.Activo == bSoloActivos)).ToList();
        }

        public static List<Items> ListAllServicios(Guid GuidEmpresa, bool bSoloActivos = true)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAllServicios(db, GuidEmpresa, bSoloActivos);
            }
        }        
        /// <summary>
        /// Only items flagged Servicio, sorted by Descripcion. Omitting the flag here includes
        /// inactive items, while the wrapper above defaults it to true.
        /// </summary>
        public static List<Items> ListAllServicios(MarketEntities db, Guid GuidEmpresa, bool bSoloActivos = false)
        {
            return db.Items.Where(p => p.Servicio && p.GuidEmpresa == GuidEmpresa && (!bSoloActivos || p.Activo == bSoloActivos)).OrderBy(p => p.Descripcion).ToList();
        }

        public static List<Items> ListByCategoria(Guid GuidCategoria, bool bOnlyQuickAccess = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListByCategoria(db, GuidCategoria, bOnlyQuickAccess);
            }
        }
        public static List<Items> ListByCategoria(MarketEntities db, Guid GuidCategoria, bool bOnlyQuickAccess = false)
        {
            // Always restricted to active items. bOnlyQuickAccess true further keeps only those
            // whose QuickAccess is true, and false skips that test.
            return db.Items.Where(p => p.Activo && p.GuidCategoria == GuidCategoria && (!bOnlyQuickAccess || p.QuickAccess == true)).ToList();
        }

        public static List<ProductoEnt> ListCombosDetalles(Guid GuidItem)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListCombosDetalles(db, GuidItem);
            }
        }
        /// <summary>
        /// Lists items that may be offered as details of the combo GuidItem. It excludes every item
        /// that appears as GuidItemCombo in any detail row, every item already a detail of
        /// GuidItem, and every item whose MateriaPrima has a value.
        /// </summary>
        public static List<ProductoEnt> ListCombosDetalles(MarketEntities db, Guid GuidItem)
        {
            // Both Guid lists are loaded into memory first. combos repeats a Guid once per detail
            // row, which does not change the Contains test below.
            List<Guid> combos = db.Items_Combos_Detalles.Select(d => d.GuidItemCombo).ToList();
            List<Guid> selected = db.Items_Combos_Detalles.Where(d => d.GuidItemCombo == GuidItem).Select(d => d.GuidItemDetalle).ToList();
            // Guids in either list are excluded. The query then inner-joins Items_Categorias, so
            // items whose GuidCategoria matches no category are dropped, and it sorts by category
            // Orden, then item Orden.
            List<Guid> guidNotList = combos.Concat(selected).ToList();

            // Poner en el mismo orden de los paneles de productos
            return db.Items.Where(i => !i.MateriaPrima.HasValue && !guidNotList.Contains(i.Guid))
                .Join(   db.Items_Categorias, i => i.GuidCategoria, c => c.Guid,
                        (i, c) => new ProductoEnt { 
                            Guid = i.Guid, 
                            Descripcion = i.Descripcion, 
                            Categoria = c.Descripcion, 
                            OrdenProducto = i.Orden,
                            OrdenCategoria = c.Orden
                        }
                    )
                .OrderBy(p => p.OrdenCategoria)
                .ThenBy(p => p.OrdenProducto)
                .ToList();
        }

        public static List<Items> ListMateriaPrima(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListMateriaPrima(db, GuidEmpresa);
            }
        }
        public static List<Items> ListMateriaPrima(MarketEntities db, Guid GuidEmpresa)
        {
            // MateriaPrima == true leaves out both false and null values; only active items are
            // listed, sorted by Descripcion.
            return db.Items.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa && p.MateriaPrima == true).OrderBy(p => p.Descripcion).ToList();
        }

        public static List<ItemEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAllEnt(db, GuidEmpresa, bShippingPending);
            }
        }
        /// <summary>
        /// No Activo filter, so inactive items are included with their Activo value.
        /// bShippingPending true keeps only items whose FechaEnviado is null, the value that Modify
        /// and Delete reset and Enviado fills.
        /// </summary>
        public static List<ItemEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false)
        {
            return db.Items.Where(i => i.GuidEmpresa == GuidEmpresa && (!bShippingPending || !i.FechaEnviado.HasValue)).Select(i => new ItemEnt
            {
                Guid = i.Guid,
                GuidEmpresa = i.GuidEmpresa,
                GuidCategoria = i.GuidCategoria,
                Orden = i.Orden,
                Codigo = i.Codigo,
                Descripcion = i.Descripcion,
                Observaciones = i.Observaciones,
                IdIvaVenta = i.IdIvaVenta,
                IdIvaCompra = i.IdIvaCompra,
                Habilitado = i.Habilitado,
                Activo = i.Activo
            }).ToList();
        }

        public static List<ProductoEnt> ListAllProductoEnt(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAllProductoEnt(db, GuidEmpresa);
            }
        }
        public static List<ProductoEnt> ListAllProductoEnt(MarketEntities db, Guid GuidEmpresa)
        {
            // Active items only. Categoria comes from the Items_Categorias navigation within the
            // same query.
            return db.Items.Where(i => i.GuidEmpresa == GuidEmpresa && i.Activo).Select(i => new ProductoEnt
            {
                Guid = i.Guid,
                GuidCategoria = i.GuidCategoria,
                GuidAgrupador = i.GuidAgrupador,
                GuidFabricante = i.GuidFabricante,
                Codigo = i.Codigo,
                Descripcion = i.Descripcion,
                Observaciones = i.Observaciones,
                IdIvaVenta = i.IdIvaVenta,
                IdIvaCompra = i.IdIvaCompra,
                Habilitado = i.Habilitado,
                FechaModif = i.FechaModif,
                Categoria = i.Items_Categorias.Descripcion
            }).ToList();
        }

        public static Guid Create(Items Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Guid g = Create(db, Item, GuidUsuario);
                db.SaveChanges();
                return g;
            }
        }
        public static Guid Create(MarketEntities db, Items Item, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced, so a caller may choose the key in advance and read it
            // back before SaveChanges.
            if (Item.Guid == Guid.Empty) Item.Guid = Guid.NewGuid();
            Item.Activo = true;
            Item.GuidUsuarioAlta = GuidUsuario;
            // One server time reading feeds both FechaAlta and FechaModif, so they are equal on a
            // new item.
            Item.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Item.GuidUsuarioModif = GuidUsuario;
            Item.FechaModif = Item.FechaAlta;
            // Only staged; FechaEnviado is left as the caller set it, and this overload leaves
            // SaveChanges to its caller.
            db.Items.Add(Item);
            return Item.Guid;
        }

        public static Guid Modify(Items Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Modify(db, Item, GuidUsuario);
                db.SaveChanges();
            }
            return Item.Guid;
        }
        public static Guid Modify(MarketEntities db, Items Item, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach, for example when db already tracks an entity with
                // this key, is ignored and the method carries on.
                db.Items.Attach(Item);
            }
            catch { }
            Item.GuidUsuarioModif = GuidUsuario;
            Item.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnviado puts the item back into ListAllEnt's pending list after every
            // change.
            Item.FechaEnviado = null;
            // Modified marks every property as changed, so the whole row is overwritten from the
            // passed object, including Activo and the creation fields.
            db.Entry(Item).State = System.Data.Entity.EntityState.Modified;
            return Item.Guid;
        }

        public static Guid Save(Items Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Guid g = Save(db, Item, GuidUsuario);
                db.SaveChanges();
                return g;
            }
        }
        public static Guid Save(MarketEntities db, Items Item, Guid GuidUsuario)
        {
            // A Guid.Empty or unknown Guid goes to Create, which assigns a key and sets Activo =
            // true. A Guid already stored, even on an inactive row, goes to Modify.
            if (Exists(db, Item.Guid))
                return Modify(db, Item, GuidUsuario);
            else
                return Create(db, Item, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Items Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Delete(db, Item, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null when no item has this Guid, so this path needs an existing key.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Items Item, Guid GuidUsuario)
        {
            Item.Activo = false;
            Item.GuidUsuarioModif = GuidUsuario;
            Item.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Item.GuidUsuarioBaja = GuidUsuario;
            Item.FechaBaja = Item.FechaModif;
            // Cleared so the deletion also shows up as pending in ListAllEnt.
            Item.FechaEnviado = null;
            db.Entry(Item).State = System.Data.Entity.EntityState.Modified;
            // asocio codigos
            foreach (Items_Codigos_Barras itm in ItemsCodigosBarrasDataAccess.ListAll(db, Item.Guid))
            {
                // Runs on the same db, so barcode deletions are committed by the same SaveChanges
                // as the item's.
                ItemsCodigosBarrasDataAccess.Delete(db, itm, GuidUsuario);
            }
        }

        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                // Find returns null for an unknown Guid, so this needs an existing item.
                Enviado(db, Find(db, Guid));
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Attach failures are ignored as in Modify. Setting the state to Modified writes all
        /// properties, not only FechaEnviado.
        /// </summary>
        public static void Enviado(MarketEntities db, Items Item)
        {
            try
            {
                db.Items.Attach(Item);
            }
            catch { }
            // Stamped with server time, which takes the item out of ListAllEnt's pending list
            // until the next Modify or Delete.
            Item.FechaEnviado = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Item).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
