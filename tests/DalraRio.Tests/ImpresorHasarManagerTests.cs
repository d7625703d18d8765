/*
 * Checks ImpresorHasarManager, which turns a voucher entity and its payments into a printer
 * document and reports failures through ResultEnt rather than exceptions. Recibo builds a two-line
 * voucher whose total, 2 × 1500 + 900 = 3900, matches the single cash payment in Pagos; the letter
 * "A" makes it an A invoice. Each test connects to its own port, and a HasarManager on the same
 * port reads the printer's state to check day closings.
 */
using System.Collections.Generic;
using DalraRio.Hasar;
using DalraRio.Impresor;
using DalraRio.Market.Entities;
using Xunit;

namespace DalraRio.Tests
{
    public class ImpresorHasarManagerTests
    {
        // Each test reaches its own printer at 127.0.0.1 on a port of its own.
        static ImpresorHasarManager Conectado(int puerto)
        {
            var impresor = new ImpresorHasarManager();
            Assert.True(impresor.Conectar("127.0.0.1", puerto, 1000, 1000, "hasar.log").Result);
            return impresor;
        }

        static ComprobantesDeudorEnt Recibo(string letra) => new ComprobantesDeudorEnt
        {
            Letra = letra,
            ComprobantesDeudoresDetalles = new List<ComprobantesDeudoresDetalleEnt>
            {
                new ComprobantesDeudoresDetalleEnt { Descripcion = "Yerba mate 1kg", Cantidad = 2, Precio = 1500, PorcentajeIVA = 21 },
                new ComprobantesDeudoresDetalleEnt { Descripcion = "Azucar", Cantidad = 1, Precio = 900, PorcentajeIVA = 21 }
            }
        };

        /// <summary>
        /// A property, so each read builds a new list and a test can add to it without touching the
        /// others.
        /// </summary>
        static List<ComprobantesValorEnt> Pagos => new List<ComprobantesValorEnt> { new ComprobantesValorEnt { ComprobValorTipo = "Efectivo", Importe = 3900 } };

        [Fact]
        public void Conectar_ReachesThePrinterAtAddressAndPort()
        {
            // Two separate managers on port 9201 get 1 and then 2, so the number is kept by the
            // printer at that port and not by the manager; 9202 starts again at 1.
            Assert.Equal(1, Conectado(9201).ImprimirTicket(Recibo(""), Pagos).getData<int>());
            Assert.Equal(2, Conectado(9201).ImprimirTicket(Recibo(""), Pagos).getData<int>());
            Assert.Equal(1, Conectado(9202).ImprimirTicket(Recibo(""), Pagos).getData<int>());
        }

        [Fact]
        public void ImprimirTicket_ReturnsNumberAndSkipsBlankLinesAndPayments()
        {
            var impresor = Conectado(9203);
            var recibo = Recibo("");
            // A line with quantity 0 and a payment with no amount are added; both must be skipped
            // without making the ticket fail.
            recibo.Detalles.Add(new ComprobantesDeudoresDetalleEnt { Cantidad = 0 });
            var pagos = Pagos;
            pagos.Add(new ComprobantesValorEnt { ComprobValorTipo = "Vale" });

            ResultEnt result = impresor.ImprimirTicket(recibo, pagos);

            // StrErrores is passed as the failure message, so a failing run shows the driver's
            // errors.
            Assert.True(result.Result, result.StrErrores);
            Assert.Equal(1, result.getData<int>());
            Assert.Equal(2, impresor.ImprimirTicket(Recibo(""), Pagos).getData<int>());
        }

        [Fact]
        public void CerrarJornadas_OnlyTheFiscalOneEndsTheDay()
        {
            var impresor = Conectado(9204);
            impresor.ImprimirTicket(Recibo(""), Pagos);
            var hasar = new HasarManager();
            hasar.Conectar("127.0.0.1", 9204, 1000, 1000, "hasar.log");

            // A partial closing leaves the day's issued count at 1; only the fiscal closing resets
            // it to 0.
            Assert.True(impresor.CerrarJornadaParcial().Result);
            Assert.Contains("Cantidad Emitidos: 1", hasar.GetEstado());
            Assert.True(impresor.CerrarJornadaFiscal().Result);
            Assert.Contains("Cantidad Emitidos: 0", hasar.GetEstado());
            // Numbering survives the fiscal closing: the next ticket is 2.
            Assert.Equal(2, impresor.ImprimirTicket(Recibo(""), Pagos).getData<int>());
        }

        [Fact]
        public void DriverErrors_ComeBackAsErrorResults()
        {
            // A manager that never connected reports the error in its result instead of throwing.
            Assert.StartsWith("Impresora fiscal no conectada", new ImpresorHasarManager().CerrarJornadaFiscal().StrErrores);

            // An A invoice without the buyer's data is refused at the close and stays open on the
            // printer, so the Z closing is refused too.
            var impresor = Conectado(9205);
            ResultEnt result = impresor.ImprimirTicket(Recibo("A"), Pagos);
            Assert.False(result.Result);
            Assert.StartsWith("Faltan los datos del comprador", result.StrErrores);
            Assert.StartsWith("Hay un comprobante abierto: FacturaA", impresor.CerrarJornadaFiscal().StrErrores);
        }
    }
}
