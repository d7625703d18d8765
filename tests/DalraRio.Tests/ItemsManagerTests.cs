/*
 * Checks ItemsManager's product lookups on a fresh copy of the test database, with items, lots and
 * prices saved through ItemsDatos. Searches go by barcode, item code or text, pick the price list
 * and attach the stock of the depot's lot. Scale barcodes are read through rows of
 * Items_Codigos_Balanzas, and the stock and audit listings are filtered by company, text, depot,
 * item and concept. The Database collection keeps these tests from running alongside the other
 * database tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.ItemsLogic;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class ItemsManagerTests : IClassFixture<MarketDatabase>
    {
        [Fact]
        public void ListAll_ByBarcodeCodeAndText_WithListPriceAndDepotStock()
        {
            var m = new ItemsDatos().Guardar();

            ProductoEnt p = Assert.Single(ItemsManager.ListAll(m.Autenticacion, m.Barra));
            // A barcode hit brings the price, the name of its price list and the stock of the
            // depot's lot.
            Assert.Equal((m.A, 500m, 10m, "Minorista"), (p.Guid, p.Precio.Value, p.StockActual, p.PrecioLista));

            p = Assert.Single(ItemsManager.ListAll(m.Autenticacion, "100", m.L2));
            // Passing m.L2 changes the price to 600, and the result carries the lot m.StockA1 the
            // stock comes from.
            Assert.Equal((m.A, 600m, m.StockA1), (p.Guid, p.Precio.Value, p.GuidStock.Value));

            // Starts-with first; the company-wide search by content only when that finds nothing.
            Assert.Equal(m.A, Assert.Single(ItemsManager.ListAll(m.Autenticacion, "lech")).Guid);
            // The single "lech" hit above shows the content search did not run then, since this
            // "de leche" product would match it too; here the starts-with search finds nothing, so
            // the content search does.
            p = Assert.Single(ItemsManager.ListAll(m.Autenticacion, "de leche"));
            // This product has no stock row in the depot: stock 0 and no GuidStock.
            Assert.Equal((m.B, 300m, 0m, (Guid?)null), (p.Guid, p.Precio.Value, p.StockActual, p.GuidStock));
            // With content search turned off, the starts-with miss leaves an empty list.
            Assert.Empty(ItemsManager.ListAll(m.Autenticacion, "de leche", bBusquedaPorContenido: false));
        }

        [Fact]
        public void ListAllBalanza_ReadsQuantityOrAmountFromScaleBarcode()
        {
            var m = new ItemsDatos().Guardar();
            MarketDatabase.Execute("INSERT INTO Items_Codigos_Balanzas (DigitoId, InicioCodigo, LargoCodigo, DivisorCodigo, InicioCantidad, LargoCantidad, DivisorCantidad, InicioImporte, LargoImporte, DivisorImporte) " +
                                   "VALUES (2, 2, 5, 1, 7, 5, 1000, NULL, NULL, NULL), (3, 2, 5, NULL, NULL, NULL, NULL, 7, 5, 100)");

            // Leading digit 2 picks the first rule: digits 2 to 6 (counting from 0), "00100", give
            // code 100, and digits 7 to 11, "01250", divided by 1000 give quantity 1.25 at price
            // 500.
            ProductoEnt p = Assert.Single(ItemsManager.ListAllBalanza(m.Autenticacion, "2000100012508", m.L1));
            Assert.Equal((m.A, 1.25m, 500m), (p.Guid, p.Cantidad, p.Precio.Value));

            // Leading digit 3 picks the amount rule: code "00100" again, and digits 7 to 11,
            // "45000", divided by 100 give 450, returned as the price with quantity 1.
            p = Assert.Single(ItemsManager.ListAllBalanza(m.Autenticacion, "3000100450007", m.L1));
            Assert.Equal((m.A, 1m, 450m), (p.Guid, p.Cantidad, p.Precio.Value));

            // A plain barcode skips the scale rules and keeps the session's price list.
            p = Assert.Single(ItemsManager.ListAllBalanza(m.Autenticacion, m.Barra, m.L2));
            Assert.Equal((0m, 500m), (p.Cantidad, p.Precio.Value));
        }

        [Fact]
        public void ListAllStocks_StocksAudit_CodBarras()
        {
            var m = new ItemsDatos();
            // OR IGNORE keeps the insert from failing when these concept ids already exist.
            MarketDatabase.Execute("INSERT OR IGNORE INTO Items_Stocks_Audit_Conceptos (Id, Descripcion, Manual) VALUES (1, 'Ajuste', 1), (5, 'Remito', 0)");
            DateTime hoy = DateTime.Today;
            m.Guardar(new Items_Stocks_Audit { Guid = Guid.NewGuid(), IdConcepto = 5, GuidStock = m.StockA1, GuidDeposito = m.D1, GuidItem = m.A, Ajuste = -4, StockActual = 10, GuidUsuarioAlta = m.U, FechaAlta = hoy.AddHours(9) },
                      new Items_Stocks_Audit { Guid = Guid.NewGuid(), IdConcepto = 1, GuidStock = m.StockA1, GuidDeposito = m.D1, GuidItem = m.A, Ajuste = 2, StockActual = 12, GuidUsuarioAlta = m.U, FechaAlta = hoy.AddHours(8) });

            // With empty text and Guid.Empty filters both lots come back; they are sorted here
            // because their order is not part of the check.
            Assert.Equal(new[] { 10m, 3m }, ItemsManager.ListAllStocks(m.E, "", Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty).Select(p => p.StockActual).OrderByDescending(s => s));
            Assert.Equal(m.D2, Assert.Single(ItemsManager.ListAllStocks(m.E, "entera", Guid.Empty, m.D2, Guid.Empty, Guid.Empty)).GuidDeposito);

            // Filtering by concept 5 keeps only the -4 adjustment, joined with its concept, user
            // and item descriptions.
            StockAuditEnt a = Assert.Single(ItemsManager.ListAllStocksAudit(m.E, hoy, hoy.AddDays(1), "", m.A, Guid.Empty, Guid.Empty, new List<int> { 5 }));
            Assert.Equal((-4m, "Remito", "Cajero", "Leche entera"), (a.Ajuste, a.Concepto, a.Usuario, a.Descripcion));
            // An empty concept list applies no concept filter, and rows come in FechaAlta order:
            // the 08:00 adjustment of 2 before the 09:00 one of -4.
            Assert.Equal(new[] { 2m, -4m }, ItemsManager.ListAllStocksAudit(m.E, hoy, hoy.AddDays(1), "", m.A, Guid.Empty, Guid.Empty, new List<int>()).Select(x => x.Ajuste));

            var barras = ItemsManager.ListAllCodBarras(new List<ProductoEnt> { new ProductoEnt { Guid = m.A, Codigo = "100" }, new ProductoEnt { Guid = m.B, Codigo = "200" } });
            // Products keep their input order; one without a barcode shows nothing after the
            // colon.
            Assert.Equal(new[] { "100:" + m.Barra, "200:" }, barras.Select(p => p.Codigo + ":" + p.CodigoBarra));
        }
    }
}
