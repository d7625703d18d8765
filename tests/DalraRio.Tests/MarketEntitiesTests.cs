/*
 * Checks plain rules of the shared entities: how ResultEnt merges results and decides failure,
 * MonedaEnt's fallback coefficients, a ComprobantesDeudorEnt's provisional number, and TotalesEnt
 * adding another total field by field.
 */
using System;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.Common;
using Xunit;

namespace DalraRio.Tests
{
    public class MarketEntitiesTests
    {
        [Fact]
        public void ResultEnt_FailsOnlyWithErrors()
        {
            var result = new ResultEnt();
            result.AddInfo("i");
            result.AddWarning("w");
            // Info and warnings alone keep the result successful.
            Assert.True(result.Result);

            var other = new ResultEnt("e1");
            other.setData(5);
            other.AddError(new Exception("e2", new Exception("inner")));
            // Merging carries over the other result's data and errors, and one error is enough to
            // make the whole result fail.
            result.AddResult(other);

            Assert.False(result.Result);
            Assert.Equal(5, result.getData<int>());
            // Errors are joined with "; ", and an exception also adds its inner exception's
            // message.
            Assert.StartsWith("e1; e2; InnerException: inner", result.StrErrores);
            Assert.Equal("i", result.StrInfo);
        }

        [Fact]
        public void MonedaEnt_CoefficientFallsBackToOne()
        {
            Assert.Equal(1m, new MonedaEnt().CoeficienteRelacionCalculado);
            Assert.Equal(1m, new MonedaEnt { CotizacionCosto = 0 }.CoeficienteRelacionCostoCalculado);
            // The coefficient is 1 / Cotizacion, here 1 / 4 = 0.25; an unset or zero rate falls
            // back to 1.
            Assert.Equal(0.25m, new MonedaEnt { Cotizacion = 4 }.CoeficienteRelacionCalculado);
        }

        [Fact]
        public void ComprobantesDeudorEnt_ProvisionalNumber()
        {
            var comprob = new ComprobantesDeudorEnt { Secuencia = 42 };
            // Until a real number is set, the sequence fills an eight-digit provisional number in
            // series P-0000, the ticket number is the bare sequence, and the letter is empty.
            Assert.Equal("P-0000-00000042", comprob.NroComprobante);
            Assert.Equal("42", comprob.NroTicket);
            Assert.Equal(string.Empty, comprob.LetraComprobante);

            comprob.NroComprobante = "B-0003-00000007";
            // Once a number is assigned, the ticket number drops the letter and its dash, and the
            // letter is the first character.
            Assert.Equal("0003-00000007", comprob.NroTicket);
            Assert.Equal("B", comprob.LetraComprobante);
        }

        [Fact]
        public void TotalesEnt_SumsEveryTotal()
        {
            var total = new TotalesEnt { TotalEfectivo = 1, TotalVoucher = 2 };
            total.SumarTotales(new TotalesEnt { TotalEfectivo = 10, TotalVoucher = 20, TotalTarjetas = 3, TotalMercadoPago = 4, TotalPedidosYa = 5, TotalCuentaDNI = 6, TotalOtros = 7 });
            Assert.Equal(new[] { 11m, 22m, 3m, 4m, 5m, 6m, 7m },
                new[] { total.TotalEfectivo, total.TotalVoucher, total.TotalTarjetas, total.TotalMercadoPago, total.TotalPedidosYa, total.TotalCuentaDNI, total.TotalOtros });
        }
    }
}
