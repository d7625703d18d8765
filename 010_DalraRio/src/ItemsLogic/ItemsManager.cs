/*
 * Searches and lists the store's items for sales, scale, stock and audit screens, and decorates
 * item lists with barcodes and maker or grouper descriptions. The AutenticacionEnt overloads take
 * the company, deposit and price list from the session and hand them to the Guid-based overloads.
 * Across these queries a Guid.Empty or empty-string argument switches that filter off rather than
 * matching nothing. Each query method opens and disposes its own MarketEntities context and
 * materializes its results with ToList before returning, so callers get detached lists. The last
 * two methods work on lists that are already loaded.
 */
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.ItemsLogic
{
    public static partial class ItemsManager
    {
        /// <summary>
        /// Looks up a single item under one price list, with no text pattern, deposit or stock
        /// filter. When nothing matches it returns a new, empty ProductoEnt instead of null, so
        /// callers must check its fields rather than test for null.
        /// </summary>
        public static ProductoEnt Find(Guid GuidEmpresa, Guid GuidItem, Guid GuidPrecioLista)
        {
            List<ProductoEnt> list = ListAll(GuidEmpresa, string.Empty, GuidItem, Guid.Empty, Guid.Empty, GuidPrecioLista, true, true, false);

            return (list.Count > 0 ? list[0] : new ProductoEnt());
        }

        public static List<ProductoEnt> ListAll(AutenticacionEnt Autenticacion, string Patron, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            return ListAll(Autenticacion, Patron, Autenticacion.GuidPrecioLista, bBusquedaPorContenido, bOrdenDefault, bBusquedaDeMateriaPrima);
        }

        /// <summary>
        /// Tries the six-argument ListAll first, with the session deposit. Only when that yields no
        /// rows does it repeat the search through the company-scoped overload, passing the same
        /// pattern and price list.
        /// </summary>
        public static List<ProductoEnt> ListAll(AutenticacionEnt Autenticacion, string Patron, Guid GuidPrecioLista, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            List<ProductoEnt> list = ItemsManager.ListAll(Patron, Autenticacion.GuidDeposito, GuidPrecioLista, bOrdenDefault, bBusquedaDeMateriaPrima, false);
            if (list.Count == 0)
            {
                list = ItemsManager.ListAll(Autenticacion.GuidEmpresa, Patron, Guid.Empty, Guid.Empty, Autenticacion.GuidDeposito, GuidPrecioLista, bBusquedaPorContenido, bOrdenDefault, bBusquedaDeMateriaPrima);
            }
            return list;
        }

        public static List<ProductoEnt> ListAll(Guid GuidEmpresa, string Patron, Guid GuidItem, Guid GuidStock, Guid GuidDeposito, Guid GuidPrecioLista, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            return ListAll(GuidEmpresa, Patron, GuidItem, GuidStock, GuidDeposito, GuidPrecioLista, Guid.Empty, Guid.Empty, bBusquedaPorContenido, bOrdenDefault, bBusquedaDeMateriaPrima);
        }

        /// <summary>
        /// Resolves the pattern as a barcode first. If GetGuidItem returns a non-empty Guid, the
        /// pattern is cleared so the item Guid alone selects the row. Otherwise the Guid stays
        /// empty and the text is used as a description or code search.
        /// </summary>
        public static List<ProductoEnt> ListAllPrecio(AutenticacionEnt Autenticacion, string Patron, Guid GuidPrecioLista, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            Guid GuidItem = ItemsCodigosBarrasDataAccess.GetGuidItem(Patron);
            string sPatronBusquedaPorContenido = (GuidItem == Guid.Empty ? Patron : string.Empty);

            return ItemsManager.ListAllPrecio(Autenticacion.GuidEmpresa, sPatronBusquedaPorContenido, GuidItem, GuidPrecioLista, bBusquedaPorContenido, bOrdenDefault, bBusquedaDeMateriaPrima);
        }

        /// <summary>
        /// Runs as one database query built from three composed IQueryables. It yields one row per
        /// matching active item, per active price-list detail row, per category.
        /// </summary>
        public static List<ProductoEnt> ListAllPrecio(Guid GuidEmpresa, string Patron, Guid GuidItem, Guid GuidPrecioLista, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            using (MarketEntities ent = new MarketEntities())
            {
                // The pattern matches when it is empty, equals the code exactly, starts the
                // description, or appears anywhere in the description if bBusquedaPorContenido is
                // set. For example, with "ACE" and content search off, "ACEITE" matches but "PASTA
                // DE ACEITUNA" does not.
                var itemsQry = from i in ent.Items
                               where (GuidEmpresa == Guid.Empty || i.GuidEmpresa == GuidEmpresa)
                                     && (GuidItem == Guid.Empty || i.Guid == GuidItem)
                                     && i.Activo
                                     && (bBusquedaDeMateriaPrima == false || i.MateriaPrima == true)
                                     && (string.IsNullOrEmpty(Patron) || (bBusquedaPorContenido && i.Descripcion.Contains(Patron)) || i.Descripcion.StartsWith(Patron) || i.Codigo == Patron)
                               select i;

                // This is an inner join, so items with no active price detail are dropped. With
                // GuidPrecioLista empty, an item priced in three lists comes back three times,
                // once per list.
                var itemsQry_Precio = from i in itemsQry
                                      join p in ent.Precios_Listas_Detalle on i.Guid equals p.GuidItem
                                      where p.Activo && (GuidPrecioLista == Guid.Empty || p.GuidPreciosLista == GuidPrecioLista)
                                      select new { i, p };

                // Also an inner join on category, so an item whose GuidCategoria matches no
                // Items_Categorias row is excluded. Null CantidadMinVta and CantidadUnidades
                // default to 1.
                var itemsQry_Precio_Categorias = from items in itemsQry_Precio
                                                 join c in ent.Items_Categorias on items.i.GuidCategoria equals c.Guid
                                                 select new ProductoEnt() { Guid = items.i.Guid, Codigo = items.i.Codigo, Descripcion = items.i.Descripcion, Observaciones = items.i.Observaciones,
                                                              IdIvaVenta = items.i.IdIvaVenta, IdIvaCompra = items.i.IdIvaCompra, GuidAgrupador = items.i.GuidAgrupador, GuidCategoria = items.i.GuidCategoria,
                                                              GuidFabricante = items.i.GuidFabricante, CantidadMinVta = items.i.CantidadMinVta ?? 1, CantidadUnidades = items.i.CantidadUnidades ?? 1,
                                                              Habilitado = items.i.Habilitado, FechaModif = items.i.FechaModif,
                                                              PrecioLista = items.p.Precios_Listas.Descripcion, Precio = items.p.PrecioVta, Categoria = c.Descripcion,
                                                              OrdenCategoria = c.Orden, OrdenProducto = items.i.Orden, TerminalName = c.TerminalName, PrinterName = c.PrinterName };

                // Sorting happens in memory after ToList. Default order is category order, then
                // product order within the category; otherwise rows are sorted by description.
                List<ProductoEnt> list = (bOrdenDefault ? itemsQry_Precio_Categorias.ToList().OrderBy(p => p.OrdenCategoria).ThenBy(p => p.OrdenProducto).ToList()
                                                        : itemsQry_Precio_Categorias.ToList().OrderBy(p => p.Descripcion).ToList());

                return list;
            }
        }

        /// <summary>
        /// A barcode hit goes straight to ListAll with the item Guid and a cleared pattern. A
        /// non-barcode pattern is offered to ListAllBalanzaBiz first, and only an empty result from
        /// it falls through to the text search below.
        /// </summary>
        public static List<ProductoEnt> ListAllBalanza(AutenticacionEnt Autenticacion, string Patron, Guid GuidPrecioLista)
        {
            string sPatronBusquedaPorContenido = Patron;
            Guid GuidItem = ItemsCodigosBarrasDataAccess.GetGuidItem(Patron);
            if (GuidItem == Guid.Empty)
            {
                List<ProductoEnt> list = ListAllBalanzaBiz(Autenticacion, Patron, GuidPrecioLista);
                if (list.Count > 0)
                    return list;
            }
            else
                sPatronBusquedaPorContenido = string.Empty;

            return ItemsManager.ListAll(Autenticacion.GuidEmpresa, sPatronBusquedaPorContenido, GuidItem, Guid.Empty, Autenticacion.GuidDeposito, Autenticacion.GuidPrecioLista);
        }

        /// <summary>
        /// Returns the item's stock rows, the presentations, each carrying a sale price taken from
        /// the price details.
        /// </summary>
        public static List<Items_Stocks> ListPresentacionAll(Guid GuidItem)
        {
            List<Items_Stocks> stocksList = ItemsStocksDataAccess.ListByItem(GuidItem);

            // Agrego el precio de venta a la presentacion.
            List<Precios_Listas_Detalle> preciosList = PreciosListasDetalleDataAccess.ListAllByItem(GuidItem);
            foreach (Items_Stocks stock in stocksList)
            {
                Precios_Listas_Detalle precioListaDetalle;
                // The first price detail whose GuidStock equals the stock row's Guid wins. If
                // several lists price the same presentation, list order decides; a stock with no
                // match keeps its existing Precio.
                precioListaDetalle = preciosList.FirstOrDefault(p => (p.GuidStock == stock.Guid));
                if (precioListaDetalle != null)
                    stock.Precio = precioListaDetalle.PrecioVta;
            }

            return stocksList;
        }

        /// <summary>
        /// Returns one row per active stock record of each active item, optionally limited to one
        /// deposit, category, maker or item. Unlike ListAllPrecio, the pattern here is a substring
        /// match against both description and code.
        /// </summary>
        public static List<ProductoEnt> ListAllStocks(Guid GuidEmpresa, string Patron, Guid GuidItem, Guid GuidDeposito, Guid GuidCategoria, Guid GuidFabricante)
        {
            using (MarketEntities ent = new MarketEntities())
            {
                var itemsQry = from i in ent.Items
                               where i.Activo &&
                                     (GuidEmpresa == Guid.Empty || i.GuidEmpresa == GuidEmpresa) &&
                                     (GuidCategoria == Guid.Empty || i.GuidCategoria == GuidCategoria) &&
                                     (GuidFabricante == Guid.Empty || i.GuidFabricante == GuidFabricante) &&
                                     (GuidItem == Guid.Empty || i.Guid == GuidItem)
                               select i;

                var itemsQryStocks = from i in itemsQry
                                     join s in ent.Items_Stocks on i.Guid equals s.GuidItem
                                     where s.Activo &&
                                           (GuidDeposito == Guid.Empty || s.GuidDeposito == GuidDeposito) &&
                                           (string.IsNullOrEmpty(Patron) || (i.Descripcion.Contains(Patron) || i.Codigo.Contains(Patron)))
                                     select new ProductoEnt() { Guid = i.Guid, Codigo = i.Codigo, Descripcion = i.Descripcion, Observaciones = i.Observaciones, IdIvaVenta = i.IdIvaVenta, IdIvaCompra = i.IdIvaCompra,
                                                                GuidAgrupador = i.GuidAgrupador, GuidCategoria = i.GuidCategoria, GuidFabricante = i.GuidFabricante, CantidadMinVta = i.CantidadMinVta ?? 1, CantidadUnidades = i.CantidadUnidades ?? 1, Habilitado = i.Habilitado,
                                                                GuidStock = s.Guid, GuidDeposito = s.GuidDeposito, NumeroPartida = s.NumeroPartida, Ubicacion = s.Ubicacion, Costo = s.CostoPartida, StockActual = s.StockActual,
                                                                OrdenProducto = i.Orden, OrdenPresentacion = s.Orden
                                     };

                // Ordering by product order and then presentation order is applied in the query
                // before ToList, so the database sorts the rows.
                return itemsQryStocks.OrderBy(p => p.OrdenProducto).ThenBy(p => p.OrdenPresentacion).ToList();
            }
        }

        /// <summary>
        /// Lists stock movements whose FechaAlta falls within the inclusive date range, joined to
        /// their active item, oldest first. An empty idConceptosList means every concept. The list
        /// itself is read through Count, so it must not be null.
        /// </summary>
        public static List<StockAuditEnt> ListAllStocksAudit(Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta, string Patron, Guid GuidItem, Guid GuidDeposito, Guid GuidCategoria, List<Int32> idConceptosList)
        {
            using (MarketEntities ent = new MarketEntities())
            {
                // FechaHasta is compared with <=, so passing a bare date such as midnight of the
                // last day leaves out that day's later movements.
                var qry = from sAudit in ent.Items_Stocks_Audit
                          where (sAudit.FechaAlta >= FechaDesde) && (sAudit.FechaAlta <= FechaHasta) &&
                                (GuidItem == Guid.Empty || sAudit.GuidItem == GuidItem) &&
                                (GuidDeposito == Guid.Empty || sAudit.GuidDeposito == GuidDeposito) &&
                                (idConceptosList.Count == 0 || idConceptosList.Contains(sAudit.IdConcepto))
                          join i in ent.Items on sAudit.GuidItem equals i.Guid
                          where i.Activo && (GuidEmpresa == Guid.Empty || i.GuidEmpresa == GuidEmpresa) &&
                              (GuidCategoria == Guid.Empty || i.GuidCategoria == GuidCategoria) &&
                              (string.IsNullOrEmpty(Patron) || (i.Descripcion.Contains(Patron) || i.Codigo.Contains(Patron)))
                          orderby sAudit.FechaAlta
                          select new StockAuditEnt()
                          {
                              // A null PrecioCostoPartida becomes 0. Concepto and Usuario come
                              // through the audit row's navigation properties.
                              Guid = sAudit.Guid, GuidStock = sAudit.GuidStock, GuidDeposito = sAudit.GuidDeposito,
                              Fecha = sAudit.FechaAlta, NumeroPartida = sAudit.NumeroPartida, Costo = sAudit.PrecioCostoPartida ?? 0, Ajuste = sAudit.Ajuste, StockActual = sAudit.StockActual, Observaciones = sAudit.Observaciones,
                              Codigo = i.Codigo, Descripcion = i.Descripcion, GuidAgrupador = i.GuidAgrupador, GuidCategoria = i.GuidCategoria, GuidFabricante = i.GuidFabricante, CantidadMinVta = i.CantidadMinVta ?? 1, CantidadUnidades = i.CantidadUnidades ?? 1,
                              Habilitado = i.Habilitado,
                              Concepto = sAudit.Items_Stocks_Audit_Conceptos.Descripcion, Usuario = sAudit.Seguridad_Usuarios.Nombre
                          };

                return qry.ToList();
            }
        }

        /// <summary>
        /// Left-joins already loaded items to their active barcodes and returns new ProductoEnt
        /// copies, leaving the source objects untouched. An item with two active barcodes yields
        /// two rows, while an item with none yields one row with a null CodigoBarra.
        /// </summary>
        public static List<ProductoEnt> ListAllCodBarras(List<ProductoEnt> itemSource)
        {
            List<ProductoEnt> list = new List<ProductoEnt>();

            using (MarketEntities ent = new MarketEntities())
            {
                // itemSource is an in-memory list, so this join runs as LINQ to Objects, and the
                // barcode set is enumerated from the database to match against it.
                list = (from i in itemSource
                        join b in ent.Items_Codigos_Barras
                        on i.Guid equals b.GuidItem into barrasJoin
                        from lj in barrasJoin.Where(b => b.Activo).DefaultIfEmpty()
                        select new ProductoEnt
                        {
                            Guid = i.Guid,
                            GuidPrecio = i.GuidPrecio,
                            Codigo = i.Codigo,
                            Descripcion = i.Descripcion,
                            Observaciones = i.Observaciones,
                            IdIvaVenta = i.IdIvaVenta,
                            IdIvaCompra = i.IdIvaCompra,
                            GuidAgrupador = i.GuidAgrupador,
                            GuidCategoria = i.GuidCategoria,
                            GuidFabricante = i.GuidFabricante,
                            CantidadMinVta = i.CantidadMinVta,
                            CantidadUnidades = i.CantidadUnidades,
                            Habilitado = i.Habilitado,
                            Categoria = i.Categoria,
                            NumeroPartida = i.NumeroPartida,
                            Ubicacion = i.Ubicacion,
                            PrecioLista = i.PrecioLista,
                            Porcentaje = i.Porcentaje,
                            PrecioPrev = i.PrecioPrev,
                            Precio = i.Precio,
                            CostoPrev = i.CostoPrev,
                            Costo = i.Costo,
                            FechaModif = i.FechaModif,
                            OrdenCategoria = i.OrdenCategoria,
                            OrdenProducto = i.OrdenProducto,
                            TerminalName = i.TerminalName,
                            PrinterName = i.PrinterName,
                            GuidDeposito = i.GuidDeposito,
                            GuidStock = i.GuidStock,
                            Fabricante = i.Fabricante,
                            Agrupador = i.Agrupador,
                            StockActual = i.StockActual,
                            CodigoBarra = (lj != null ? lj.CodigoBarra : null)
                        }).ToList();
            }

            return list;
        }

        /// <summary>
        /// Fills in the Fabricante and Agrupador descriptions on each item in place and returns the
        /// same list instance it received. Each lookup table is loaded once, only when its flag is
        /// set.
        /// </summary>
        public static List<ProductoEnt> ListAllFabricanteOrAgrupador(Guid GuidEmpresa, List<ProductoEnt> itemSource, bool bOperaConFabricantes, bool bOperaConAgrupadores)
        {
            List<ProductoEnt> list = new List<ProductoEnt>();
            List<Items_Fabricantes> fabricanteList = new List<Items_Fabricantes>();
            List<Items_Agrupadores> agrupadorList = new List<Items_Agrupadores>();

            if (bOperaConFabricantes)
            {
                fabricanteList = ItemsFabricantesDataAccess.ListAll(GuidEmpresa, false);
            }

            if (bOperaConAgrupadores)
            {
                agrupadorList = ItemsAgrupadoresDataAccess.ListAll(GuidEmpresa);
            }

            foreach (ProductoEnt item in itemSource)
            {
                // Items with a null GuidFabricante are skipped and keep whatever Fabricante value
                // they already had; the same rule applies to GuidAgrupador below.
                if (bOperaConFabricantes && item.GuidFabricante != null)
                {
                    // Find does a linear search of the loaded makers for every item.
                    item.Fabricante = fabricanteList.Find(delegate (Items_Fabricantes p) { return p.Guid == item.GuidFabricante.Value; }).Descripcion;
                }

                if (bOperaConAgrupadores && item.GuidAgrupador != null)
                {
                    item.Agrupador = agrupadorList.Find(delegate (Items_Agrupadores p) { return p.Guid == item.GuidAgrupador.Value; }).Descripcion;
                }

            }

            return itemSource;
        }
    }
}
