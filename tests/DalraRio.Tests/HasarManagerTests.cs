/*
 * Drives HasarManager through whole documents against a printer listening on 127.0.0.1. Each test
 * uses its own port, so document numbers and daily counters from one test never reach another.
 * Every test connects first through Conectada and then follows the printer's order: open a
 * document, add buyer data, texts, items and adjustments, read the subtotal, pay and close. It
 * then checks the number Cerrar returns or the lines GetEstado reports.
 */
using System;
using System.Collections.Generic;
using DalraRio.Hasar;
using Xunit;

namespace DalraRio.Tests
{
    public class HasarManagerTests
    {
        // Each test reaches its own printer at 127.0.0.1 on a port of its own.
        static HasarManager Conectada(int puerto)
        {
            var hasar = new HasarManager();
            hasar.Conectar("127.0.0.1", puerto, 1000, 1000, "hasar.log");
            return hasar;
        }

        [Fact]
        public void FacturaA_IsBuiltStepByStep()
        {
            var hasar = Conectada(9301);
            Assert.True(hasar.AbrirFacturaA());
            Assert.True(hasar.DatosComprador("30712345671", "I", "", "Comercio SA", "Av. Mitre 742"));
            Assert.True(hasar.ImprimirItem(2, 100, "NETO", 2100, 0, "", "Tornillos"));
            Assert.True(hasar.ImprimirDescuento(10, "NETO", 21, "Bonificacion"));
            // The expected 229.9 is 2 × 100 net plus 21 % (242), less the 10 net discount plus 21
            // % (12.1).
            Assert.Equal(229.9, hasar.Subtotal(""), 6);
            hasar.ImprimirPago("Efectivo", 229.9m);
            // 1 is the first A invoice number on this port.
            Assert.Equal(1, hasar.Cerrar());

            // Without the buyer's data an A invoice does not close.
            hasar.AbrirFacturaA();
            hasar.ImprimirItem(1, 100, "NETO", 21, 0, "", "Tuercas");
            // The item goes through without buyer data; the refusal only comes at Cerrar, as an
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => hasar.Cerrar());
        }

        [Fact]
        public void FacturaB_IsBuiltStepByStep()
        {
            var hasar = Conectada(9302);
            Assert.True(hasar.AbrirFacturaB());
            Assert.True(hasar.DatosComprador("0", "C", "1", "Juan Perez", ""));
            Assert.True(hasar.ImprimirTextoFiscal("?Gracias por su compra"));
            Assert.True(hasar.ImprimirItem(1, 121, "TOTAL", 21, 0, "", "Yerba"));
            Assert.True(hasar.ImprimirDescuento(21, "total", 21, "Promo"));
            // The expected 100 is the 121 total less the 21 discount, so the lowercase "total"
            // base is taken as a discount on the total price, like "TOTAL".
            Assert.Equal(100, hasar.Subtotal("P"), 6);
            hasar.ImprimirPago("Tarjeta", 100m);
            Assert.Equal(1, hasar.Cerrar());
        }

        [Fact]
        public void Abrir_TheLetterChoosesTheDocument()
        {
            var hasar = Conectada(9303);
            // A lowercase b is accepted, and with a receipt line the closed document is reported
            // as ReciboB.
            hasar.Abrir("b");
            hasar.ImprimirItemRecibo("Cuota 3");
            hasar.Cerrar();
            Assert.Contains("Codigo Comprobante: ReciboB", hasar.GetEstado());

            // Abrir itself does not throw for an unknown letter; the failure shows at the first
            // item printed.
            hasar.Abrir("X");
            Assert.Throws<InvalidOperationException>(() => hasar.ImprimirItem("Pan", 1, 100, 21));
        }

        [Fact]
        public void ImprimirDNF_PrintsLinesAndNumbersTheDocument()
        {
            var hasar = Conectada(9304);
            // Each call prints a whole non-fiscal document and returns its number, counting 1,
            // then 2.
            Assert.Equal(1, hasar.ImprimirDNF(new List<string> { "Presupuesto", "Valido por 10 dias" }));
            Assert.Equal(2, hasar.ImprimirDNF(new List<string> { "Pedido 17" }));
            Assert.Contains("Codigo Comprobante: DocumentoNoFiscal", hasar.GetEstado());
        }

        [Fact]
        public void Subtotal_FollowsPriceBaseAndAdjustments()
        {
            var hasar = Conectada(9305);
            hasar.AbrirTicket();
            // Mixes the short decimal overload with the full one, price bases written in different
            // case, and a general discount and surcharge, all in one subtotal.
            hasar.ImprimirItem("Pan", 2m, 0m, 21m);
            hasar.ImprimirItem(1, 100, "Total", 0, 0, "", "Leche");
            hasar.ImprimirItem(1, 100, "NETO", 10.5, 0, "OTRO", "Queso");
            hasar.ImprimirDescuentoGral(10.5, "TOTAL", 0, "Descuento");
            hasar.ImprimirRecargoGral(5, "TOTAL", 0, "Recargo");

            Assert.Equal(205.002, hasar.Subtotal(""), 6);
        }

        [Fact]
        public void LineasTexto_AreMappedOntoZones()
        {
            var hasar = Conectada(9306);
            hasar.ProgramarLineaTexto(5, "Sucursal Centro");
            hasar.ProgramarLineaTexto(12, "");

            Assert.Equal("Sucursal Centro", hasar.ConsultarLineaTexto(5));
            string texto = hasar.ConsultarTexto();
            Assert.Contains("Z.Encab2 2-Sucursal Centro", texto);
            Assert.Contains("Z.Cola2 2--", texto);

            hasar.BorrarLineaTexto(5);
            // Borrar leaves the line reading back as an empty string.
            Assert.Equal("", hasar.ConsultarLineaTexto(5));
        }

        [Fact]
        public void GetEstado_ReportsTheLastDocumentAndTheDay()
        {
            var hasar = Conectada(9307);
            hasar.AbrirTicket();
            hasar.ImprimirItem("Pan", 1m, 100m, 21m);
            hasar.Cerrar();
            hasar.AbrirFacturaB();
            hasar.ImprimirItem("Pan", 1m, 100m, 21m);
            // The open B invoice shows as in progress until Cerrar.
            Assert.Contains("Comprobante en Curso: True", hasar.GetEstado());
            hasar.Cerrar();

            string estado = hasar.GetEstado();
            Assert.Contains("Cantidad Emitidos: 2", estado);
            Assert.Contains("Codigo Comprobante: FacturaB", estado);
            // Two documents were issued but the last number is 1, so the B invoice has its own
            // numbering apart from the ticket that took 1 before it.
            Assert.Contains("Numero Ultimo Comprobante: 1", estado);
            Assert.Contains("Comprobante en Curso: False", estado);
        }

        [Fact]
        public void ConsultarFechaHora_GivesThePrinterClock()
        {
            // The printer's date and time come back as text that DateTime.Parse reads, and must
            // lie within a minute of the local clock.
            DateTime fecha = DateTime.Parse(Conectada(9308).ConsultarFechaHora());
            Assert.InRange(fecha, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void Cancelar_DropsTheOpenDocument()
        {
            var hasar = Conectada(9309);
            hasar.AbrirTicket();
            hasar.ImprimirItem("Pan", 1m, 100m, 21m);
            hasar.Cancelar();
            Assert.Contains("Cantidad Cancelados: 1", hasar.GetEstado());

            hasar.AbrirTicket();
            hasar.ImprimirItem("Pan", 1m, 100m, 21m);
            // The cancelled ticket used no number: the next one still closes as 1.
            Assert.Equal(1, hasar.Cerrar());
        }
    }
}
