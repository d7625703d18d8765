/*
 * Drives internal transfer notes from depot D1 to D2 through RemitosInternosManager and checks the
 * summed stock of item A in each depot after every step. Each test builds an ItemsDatos fixture,
 * where A starts with 10 in D1 and 3 in D2, and saves its notes along with it through Guardar. The
 * calls take the fixture's session object. Passing true as the third argument undoes a step
 * instead of taking it.
 */
using System;
using System.Linq;
using DalraRio.Items.Logic;
using DalraRio.ItemsLogic;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class RemitosInternosManagerTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// A transfer note from D1 to D2, in the given state, with one line of 4 of item A.
        /// </summary>
        static object[] Remito(ItemsDatos m, Guid guid, RemitosInternosEstados estado)
        {
            // The line points to its note through guid, and its 4 units are what each step moves.
            return new object[] { new Remitos_Internos { Guid = guid, GuidEmpresa = m.E, GuidDepositoOrigen = m.D1, GuidDepositoDestino = m.D2, Numero = 7, IdEstado = (int)estado, Activo = true },
                                  new Remitos_Internos_Detalle { Guid = Guid.NewGuid(), GuidRemitoInterno = guid, GuidItem = m.A, Cantidad = 4, Activo = true } };
        }

        static decimal Stock(ItemsDatos m, Guid deposito)
        {
            // Adds StockActual over every row of A that the query returns for the depot, so all
            // lots in it count as one figure.
            return ItemsManager.ListAllStocks(m.E, "", m.A, deposito, Guid.Empty, Guid.Empty).Sum(p => p.StockActual);
        }

        [Fact]
        public void EnviarRecibirAnular_MoveStockBetweenDepots()
        {
            var m = new ItemsDatos();
            Guid r = Guid.NewGuid();
            m.Guardar(Remito(m, r, RemitosInternosEstados.EMITIDO));

            Assert.True(RemitosInternosManager.EnviarRemito(m.Autenticacion, r).Result);
            // Sending debits the origin at once (10 - 4 = 6 in D1), while D2 stays at 3.
            Assert.Equal((6m, 3m), (Stock(m, m.D1), Stock(m, m.D2)));
            Assert.True(RemitosInternosManager.RecibirRemito(m.Autenticacion, r).Result);
            // Receiving credits the destination: 3 + 4 = 7 in D2.
            Assert.Equal((6m, 7m), (Stock(m, m.D1), Stock(m, m.D2)));
            // A row in D2 under lot "unidad", marked TRANSFERIDA, is expected after reception.
            Assert.Equal("TRANSFERIDA", ItemsStocksDataAccess.Find(m.D2, m.A, "unidad").Ubicacion);
            Assert.True(RemitosInternosManager.AnularRemito(m.Autenticacion, r).Result);
            // Voiding a received note reverses both moves, back to 10 and 3.
            Assert.Equal((10m, 3m), (Stock(m, m.D1), Stock(m, m.D2)));

            var remito = RemitosInternosDataAccess.Find(r);
            // The void keeps the state it replaced in IdEstadoPrev, and reception recorded the
            // session user as receptor.
            Assert.Equal(((int)RemitosInternosEstados.ANULADO, (int?)RemitosInternosEstados.RECIBIDO, m.U), (remito.IdEstado, remito.IdEstadoPrev, remito.GuidUsuarioReceptor.Value));

            // Reverting the void and then the reception steps back one state each time.
            Assert.True(RemitosInternosManager.AnularRemito(m.Autenticacion, r, true).Result);
            Assert.Equal((6m, 7m), (Stock(m, m.D1), Stock(m, m.D2)));
            Assert.True(RemitosInternosManager.RecibirRemito(m.Autenticacion, r, true).Result);
            Assert.Equal((6m, 3m), (Stock(m, m.D1), Stock(m, m.D2)));
            Assert.Equal((int)RemitosInternosEstados.ENVIADO, RemitosInternosDataAccess.Find(r).IdEstado);
        }

        [Fact]
        public void ReceptionMode_DebitsTheOriginOnReceipt()
        {
            var m = new ItemsDatos();
            Guid r = Guid.NewGuid(), enviado = Guid.NewGuid();
            m.Guardar(Remito(m, r, RemitosInternosEstados.EMITIDO).Concat(Remito(m, enviado, RemitosInternosEstados.ENVIADO)).ToArray());

            // With the fourth argument true, sending moves nothing and D1 keeps 10.
            Assert.True(RemitosInternosManager.EnviarRemito(m.Autenticacion, r, false, true).Result);
            Assert.Equal(10m, Stock(m, m.D1));
            Assert.True(RemitosInternosManager.RecibirRemito(m.Autenticacion, r, false, true).Result);
            // Reception then makes both moves at once: D1 goes 10 - 4 = 6 and D2 goes 3 + 4 = 7.
            Assert.Equal((6m, 7m), (Stock(m, m.D1), Stock(m, m.D2)));

            // Sent but not received: nothing left the origin, so voiding moves nothing.
            Assert.True(RemitosInternosManager.AnularRemito(m.Autenticacion, enviado, false, true).Result);
            Assert.Equal((6m, 7m), (Stock(m, m.D1), Stock(m, m.D2)));
        }

        [Fact]
        public void StateErrors()
        {
            var m = new ItemsDatos();
            Assert.Equal("Remito Interno Inexistente", RemitosInternosManager.AnularRemito(m.Autenticacion, Guid.NewGuid()).StrErrores);

            // These two notes are never saved; the checks below judge them in memory.
            var emitido = new Remitos_Internos { IdEstado = (int)RemitosInternosEstados.EMITIDO };
            var anulado = new Remitos_Internos { IdEstado = (int)RemitosInternosEstados.ANULADO, GuidDepositoOrigen = m.D1 };
            // Receiving needs ENVIADO, and undoing a send (true) needs it too.
            Assert.Equal("El Estado no es Enviado", RemitosInternosManager.ValidaCambioEstadoRemito(emitido, RemitosInternosEstados.RECIBIDO).StrErrores);
            Assert.Equal("El Estado no es Enviado", RemitosInternosManager.ValidaCambioEstadoRemito(emitido, RemitosInternosEstados.ENVIADO, true).StrErrores);
            Assert.Equal("El Estado ya es Anulado", RemitosInternosManager.ValidaCambioEstadoRemito(anulado, RemitosInternosEstados.ANULADO).StrErrores);
            Assert.Equal("El Estado no es Anulado", RemitosInternosManager.ValidaCambioEstadoRemito(emitido, RemitosInternosEstados.ANULADO, true).StrErrores);
            Assert.Equal("Estado de Remito Inválido", RemitosInternosManager.ValidaCambioEstadoRemito(emitido, RemitosInternosEstados.EMITIDO).StrErrores);
            // Undoing a void is accepted only from ANULADO, which this note has.
            Assert.True(RemitosInternosManager.ValidaCambioEstadoRemito(anulado, RemitosInternosEstados.ANULADO, true).Result);

            // Sending checks the depots and the state together.
            using (var db = new MarketEntities())
                Assert.Equal("Depósito de Origen o Destino no Cargado; El Estado no es Emitido", RemitosInternosManager.EnviarRemito(db, m.Autenticacion, anulado).StrErrores);
        }
    }
}
