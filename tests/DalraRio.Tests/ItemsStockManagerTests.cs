/*
 * Checks how ItemsStockManager moves physical stock and writes each move to Items_Stocks_Audit.
 * Moves go by lot, by voucher line under a concept's stock sign, by reversing a voucher, and
 * through an item's child when OperaConItemChildren is on. It also pins down the order
 * GetOrCreateStock uses to find, reactivate or create a lot. Results are read back through the
 * data-access classes, and the arithmetic below counts from a stock of 10 in m.StockA1.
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
    public class ItemsStockManagerTests : IClassFixture<MarketDatabase>
    {
        [Fact]
        public void UpdateStockFisico_ByLotAndByVoucherLine_WritesAudit()
        {
            var m = new ItemsDatos().Guardar();

            // Stocking 4 units into lot P9 returns that lot, with the cost 25 kept as
            // CostoPartida.
            var lote = ItemsStockManager.UpdateStockFisico(m.Autenticacion, m.D1, m.A, "P9", 4, null, null, m.U, "Ingreso", 1, null, false, true, null, 25).getData<Items_Stocks>();
            Assert.Equal(("P9", 4m, 25m), (lote.NumeroPartida, ItemsStocksDataAccess.Find(lote.Guid).StockActual, lote.CostoPartida));
            Assert.False(ItemsStockManager.UpdateStockFisico(m.Autenticacion, m.D1, m.B, "P9", 0, null, null, m.U).ValidObjectReturn);

            // A sale (sign -1) of 3 debits the line's lot; the same line under a sign-0 concept moves nothing.
            var linea = new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidComprobante = Guid.NewGuid(), GuidItem = m.A, GuidStock = m.StockA1, Cantidad = 3, GuidUsuarioAlta = m.U };
            // Sign -1 turns the line's 3 units into an adjustment of -3 on its lot, so 10 becomes
            // 7.
            Assert.True(ItemsStockManager.UpdateStockFisico(m.Autenticacion, linea, new Comprobantes_Conceptos_Tipos { SignoModStock = -1, IdStockAuditConcepto = 2 }).Result);
            linea.Cantidad = 5;
            ItemsStockManager.UpdateStockFisico(m.Autenticacion, linea, new Comprobantes_Conceptos_Tipos { SignoModStock = 0, IdStockAuditConcepto = 2 });

            // The sign-0 call with 5 changed nothing: CantPrev stays 3, stock stays 7, and the
            // line has a single audit row.
            Assert.Equal((3m, 7m), (linea.CantPrev, ItemsStocksDataAccess.Find(m.StockA1).StockActual));
            var audit = Assert.Single(ItemsStocksAuditDataAccess.ListAll(linea.Guid));
            // Besides the line, the audit row links the concept, the lot and the voucher.
            Assert.Equal((-3m, 7m, 2, m.StockA1, linea.GuidComprobante), (audit.Ajuste, audit.StockActual, audit.IdConcepto, audit.GuidStock, audit.GuidComprobante));
        }

        [Fact]
        public void AnularStockFisico_ReversesTheVoucherLinesAudits()
        {
            var m = new ItemsDatos();
            Guid comprobante = Guid.NewGuid(), detalle = Guid.NewGuid();
            m.Guardar(new Comprobantes_Deudores_Detalles { Guid = detalle, GuidComprobante = comprobante, GuidItem = m.A, GuidStock = m.StockA1, Cantidad = 3, Activo = true },
                      new Items_Stocks_Audit { Guid = Guid.NewGuid(), IdConcepto = 2, GuidStock = m.StockA1, GuidDeposito = m.D1, GuidItem = m.A, Ajuste = -3, GuidComprobanteDetalle = detalle },
                      new Items_Stocks_Audit { Guid = Guid.NewGuid(), IdConcepto = 2, GuidStock = m.StockA1, GuidDeposito = m.D1, GuidItem = m.A, Ajuste = 1, GuidComprobanteDetalle = detalle });

            // The line's audits sum to -3 + 1 = -2, so the reversal adds 2 and the lot goes from
            // 10 to 12.
            Assert.True(ItemsStockManager.AnularStockFisico(m.Autenticacion, comprobante, "Anulación").Result);

            Assert.Equal(12m, ItemsStocksDataAccess.Find(m.StockA1).StockActual);
            // The reversal is an audit row of its own, under concept 11, tied to the same line and
            // to the voucher.
            var anulacion = ItemsStocksAuditDataAccess.ListAll(detalle).Single(a => a.IdConcepto == 11);
            Assert.Equal((2m, comprobante), (anulacion.Ajuste, anulacion.GuidComprobante));
        }

        [Fact]
        public void ItemChildren_AnAdjustmentMovesTheItemOnceAndItsChildByTheUnits()
        {
            var m = new ItemsDatos();
            m.Autenticacion.SetParametros(new List<ParametroEnt> { new ParametroEnt { Clave = "OperaConItemChildren", Valor = "True" } });
            m.Guardar();
            using (var db = new MarketEntities())
            {
                var caja = db.Items.Find(m.A);
                (caja.GuidChildren, caja.CantidadUnidades) = (m.B, 6);
                db.SaveChanges();
            }

            Assert.True(ItemsStockManager.UpdateStockFisico(m.Autenticacion, m.D1, m.A, "P1", 1, null, null, m.U).Result);

            // One unit into m.A moves its lot by 1 (10 to 11), and m.B's lots together gain 1 × 6
            // = 6 units.
            Assert.Equal(11m, ItemsStocksDataAccess.Find(m.StockA1).StockActual);
            Assert.Equal(6m, ItemsStocksDataAccess.ListByItem(m.B).Sum(s => s.StockActual));
        }

        [Fact]
        public void GetOrCreateStock_LookupOrder()
        {
            var m = new ItemsDatos();
            // m.B's lots in m.D1: L1 inactive with 5, L2 active with 0, L3 active with 4.
            m.Guardar(m.Stock(Guid.NewGuid(), m.B, m.D1, "L1", 5, false), m.Stock(Guid.NewGuid(), m.B, m.D1, "L2", 0), m.Stock(Guid.NewGuid(), m.B, m.D1, "L3", 4));

            using (var db = new MarketEntities())
            {
                // The active lot asked for; an inactive one only when asked to activate it, else the
                // first active lot with stock.
                Assert.Equal("L2", ItemsStockManager.GetOrCreateStock(db, m.E, m.D1, m.B, "L2").NumeroPartida);
                // L1 is inactive and not asked to be activated, so the first active lot with stock
                // is taken; L2 is passed over because its stock is 0.
                Assert.Equal("L3", ItemsStockManager.GetOrCreateStock(db, m.E, m.D1, m.B, "L1").NumeroPartida);
                // The first flag asks to activate the lot, and the last argument, 7, becomes its
                // cost.
                var l1 = ItemsStockManager.GetOrCreateStock(db, m.E, m.D1, m.B, "L1", true, false, null, 7);
                Assert.Equal(("L1", true, 7m), (l1.NumeroPartida, l1.Activo, l1.CostoPartida));

                // New lots: the one asked for when creating, else "SL" when the depot has none.
                var l9 = ItemsStockManager.GetOrCreateStock(db, m.E, m.D1, m.B, "L9", false, true);
                // The second flag creates the missing lot L9, empty, in the depot asked for.
                Assert.Equal(("L9", 0m, m.D1), (l9.NumeroPartida, l9.StockActual, l9.GuidDeposito));
                // In m.D2, with no lot name given, a lot named SL comes back.
                Assert.Equal("SL", ItemsStockManager.GetOrCreateStock(db, m.E, m.D2, m.B, "").NumeroPartida);
            }
        }
    }
}
