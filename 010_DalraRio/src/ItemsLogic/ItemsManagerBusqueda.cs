using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DalraRio.ItemsLogic
{
    public static partial class ItemsManager
    {
        /// <summary>
        /// A pattern that is an active barcode brings its item by identifier, with no text filter;
        /// any other pattern is searched as text. No company filter: the price list narrows it.
        /// </summary>
        public static List<ProductoEnt> ListAll(string Patron, Guid GuidDeposito, Guid GuidPrecioLista, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false, bool bBusquedaPorContenido = false)
        {
            Guid GuidItem = ItemsCodigosBarrasDataAccess.GetGuidItem(Patron);
            string sPatronBusquedaPorContenido = (GuidItem == Guid.Empty ? Patron : string.Empty);

            return ItemsManager.ListAll(Guid.Empty, sPatronBusquedaPorContenido, GuidItem, Guid.Empty, GuidDeposito, GuidPrecioLista, Guid.Empty, Guid.Empty, bBusquedaPorContenido, bOrdenDefault, bBusquedaDeMateriaPrima);
        }

        /// <summary>
        /// Items with the price of the price list and the stock of the depot, one per active price
        /// row and stock row. Guid.Empty in any filter argument means no restriction on that column.
        /// </summary>
        public static List<ProductoEnt> ListAll(Guid GuidEmpresa, string Patron, Guid GuidItem, Guid GuidStock, Guid GuidDeposito, Guid GuidPrecioLista, Guid GuidCategoria, Guid GuidFabricante, bool bBusquedaPorContenido = true, bool bOrdenDefault = true, bool bBusquedaDeMateriaPrima = false)
        {
            using (MarketEntities ent = new MarketEntities())
            {
                var itemsQry = from i in ent.Items
                               where (GuidEmpresa == Guid.Empty || i.GuidEmpresa == GuidEmpresa)
                                     && (GuidItem == Guid.Empty || i.Guid == GuidItem)
                                     && (GuidCategoria == Guid.Empty || i.GuidCategoria == GuidCategoria)
                                     && (GuidFabricante == Guid.Empty || i.GuidFabricante == GuidFabricante)
                                     && i.Activo
                                     && (bBusquedaDeMateriaPrima == false || i.MateriaPrima == true)
                                     && (string.IsNullOrEmpty(Patron) || (bBusquedaPorContenido && i.Descripcion.Contains(Patron)) || i.Descripcion.StartsWith(Patron) || i.Codigo == Patron)
                               select i;

                var itemsQry_Precio = from i in itemsQry
                                      join p in ent.Precios_Listas_Detalle on i.Guid equals p.GuidItem
                                      where p.Activo && (GuidPrecioLista == Guid.Empty || p.GuidPreciosLista == GuidPrecioLista)
                                      select new { i, p };

                var stocksQry = from s in ent.Items_Stocks
                                where s.Activo && (GuidDeposito == Guid.Empty || s.GuidDeposito == GuidDeposito)
                                select s;

                // Left join on stock: an item with no active stock row in the depot is listed with
                // no stock, unless a stock row is asked for.
                var itemsQry_Precio_Stocks = from items in itemsQry_Precio
                                             join c in ent.Items_Categorias on items.i.GuidCategoria equals c.Guid
                                             join s in stocksQry on items.i.Guid equals s.GuidItem into stocksJoin
                                             from s in stocksJoin.DefaultIfEmpty()
                                             where GuidStock == Guid.Empty || s.Guid == GuidStock
                                             select new ProductoEnt() { Guid = items.i.Guid, Codigo = items.i.Codigo, Descripcion = items.i.Descripcion, Observaciones = items.i.Observaciones,
                                                          IdIvaVenta = items.i.IdIvaVenta, IdIvaCompra = items.i.IdIvaCompra, GuidAgrupador = items.i.GuidAgrupador, GuidCategoria = items.i.GuidCategoria,
                                                          GuidFabricante = items.i.GuidFabricante, CantidadMinVta = items.i.CantidadMinVta ?? 1, CantidadUnidades = items.i.CantidadUnidades ?? 1,
                                                          Habilitado = items.i.Habilitado, FechaModif = items.i.FechaModif,
                                                          GuidPrecio = items.p.GuidPreciosLista, PrecioLista = items.p.Precios_Listas.Descripcion, Porcentaje = items.p.Porcentaje, Precio = items.p.PrecioVta,
                                                          Categoria = c.Descripcion, OrdenCategoria = c.Orden, OrdenProducto = items.i.Orden, TerminalName = c.TerminalName, PrinterName = c.PrinterName,
                                                          GuidStock = (Guid?)s.Guid, GuidDeposito = (Guid?)s.GuidDeposito, NumeroPartida = s.NumeroPartida, FechaVtoPartida = s.FechaVtoPartida, Ubicacion = s.Ubicacion,
                                                          Costo = (decimal?)s.CostoPartida ?? 0, StockActual = (decimal?)s.StockActual ?? 0, OrdenPresentacion = (int?)s.Orden ?? 0 };

                List<ProductoEnt> list = (bOrdenDefault ? itemsQry_Precio_Stocks.ToList().OrderBy(p => p.OrdenCategoria).ThenBy(p => p.OrdenProducto).ThenBy(p => p.OrdenPresentacion).ToList()
                                                        : itemsQry_Precio_Stocks.ToList().OrderBy(p => p.Descripcion).ToList());

                return list;
            }
        }

        /// <summary>
        /// Reads a scale barcode by the Items_Codigos_Balanzas layout of its first digit: the item
        /// code and, where the layout has them, the quantity or the amount. Returns the item with
        /// the quantity read as Cantidad, or with Cantidad 1 and the amount as Precio; an empty list
        /// when the pattern is not a scale barcode or its code is no item's.
        /// </summary>
        public static List<ProductoEnt> ListAllBalanzaBiz(AutenticacionEnt Autenticacion, string Patron, Guid GuidPrecioLista)
        {
            List<ProductoEnt> list = new List<ProductoEnt>();
            if (string.IsNullOrEmpty(Patron) || !Patron.All(char.IsDigit))
                return list;

            Items_Codigos_Balanzas balanza = ItemsBarrasBalanzasDataAccess.Find(Patron[0] - '0');
            if (balanza == null)
                return list;

            decimal? codigo = LeerCampoBalanza(Patron, balanza.InicioCodigo, balanza.LargoCodigo, balanza.DivisorCodigo);
            decimal? cantidad = LeerCampoBalanza(Patron, balanza.InicioCantidad, balanza.LargoCantidad, balanza.DivisorCantidad);
            decimal? importe = LeerCampoBalanza(Patron, balanza.InicioImporte, balanza.LargoImporte, balanza.DivisorImporte);
            if (!codigo.HasValue)
                return list;

            string sCodigo = codigo.Value.ToString(CultureInfo.InvariantCulture);
            list = ItemsManager.ListAll(Autenticacion.GuidEmpresa, sCodigo, Guid.Empty, Guid.Empty, Autenticacion.GuidDeposito, GuidPrecioLista, false).FindAll(p => p.Codigo == sCodigo);
            foreach (ProductoEnt producto in list)
            {
                producto.Cantidad = cantidad ?? 1;
                if (!cantidad.HasValue && importe.HasValue)
                    producto.Precio = importe;
            }

            return list;
        }

        /// <summary>
        /// The digits of a barcode field, from Inicio (counted from 0) for Largo digits, divided by
        /// Divisor (null or zero divides by 1). Null when the layout leaves the field out or the
        /// barcode is too short for it.
        /// </summary>
        static decimal? LeerCampoBalanza(string Patron, int? Inicio, int? Largo, int? Divisor)
        {
            if (!Inicio.HasValue || !Largo.HasValue || Patron.Length < Inicio.Value + Largo.Value)
                return null;

            return decimal.Parse(Patron.Substring(Inicio.Value, Largo.Value)) / (Divisor.GetValueOrDefault() == 0 ? 1 : Divisor.Value);
        }
    }
}
