/*
 * Checks that CodigoQR turns voucher data into a verification URL whose parameter after "?p=" is
 * Base64 of a UTF-8 JSON object. The first test decodes that payload and compares each field, then
 * changes properties on the same instance and calls GetQRCode again, so each call reflects the
 * current property values. The second test expects a plain Exception with an exact message for a
 * bad CAE and for a bad own CUIT.
 */
using System;
using System.Text;
using DalraRio.AFIP.CodigoQR;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DalraRio.Tests
{
    public class CodigoQRTests
    {
        [Fact]
        public void GetQRCode_EncodesVoucherInUrl()
        {
            var qr = new CodigoQR
            {
                MiCUIT = "20-12345678-9",
                NroComprobante = "A-00012-00000345",
                CAE = "71234567890123",
                CUIT = "30712345671",
                TipoComprob = "1",
                FechaComprob = new DateTime(2024, 3, 5),
                Total = 1234.56m,
                Cotizacion = 1
            };

            string url = qr.GetQRCode();

            Assert.StartsWith("https://www.afip.gob.ar/fe/qr/?p=", url);
            // The payload is decoded Base64, then UTF-8, then JSON. For example,
            // "A-00012-00000345" is expected to give ptoVta 12 and nroCmp 345, and the dashed
            // "20-12345678-9" the number 20123456789.
            var js = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(url.Substring(url.IndexOf("?p=") + 3))));
            Assert.Equal(20123456789L, (long)js["cuit"]);
            Assert.Equal("2024-03-05", (string)js["fecha"]);
            Assert.Equal(12, (long)js["ptoVta"]);
            Assert.Equal(1, (long)js["tipoCmp"]);
            Assert.Equal(345, (long)js["nroCmp"]);
            Assert.Equal(1234.56m, (decimal)js["importe"]);
            // With SignoMonetario left unset the expected currency code is "PES"; setting it to
            // "U$S" below expects "DOL".
            Assert.Equal("PES", (string)js["moneda"]);
            Assert.Equal(1m, (decimal)js["ctz"]);
            Assert.Equal(30712345671L, (long)js["nroDocRec"]);
            Assert.Equal(71234567890123L, (long)js["codAut"]);

            qr.SignoMonetario = "U$S";
            url = qr.GetQRCode();
            js = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(url.Substring(url.IndexOf("?p=") + 3))));
            Assert.Equal("DOL", (string)js["moneda"]);

            // A receiver CUIT written with dashes, and a voucher number with no letter before the point of sale.
            qr.CUIT = "27-23456789-3";
            qr.NroComprobante = "1234-00000345";
            url = qr.GetQRCode();
            js = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(url.Substring(url.IndexOf("?p=") + 3))));
            // Dashes are expected to be dropped from the receiver CUIT, and the point of sale to
            // be read from the first segment when no letter precedes it.
            Assert.Equal((27234567893L, 1234L), ((long)js["nroDocRec"], (long)js["ptoVta"]));
        }

        [Fact]
        public void GetQRCode_RejectsInvalidCaeAndCuit()
        {
            var qr = new CodigoQR { MiCUIT = "20123456789", NroComprobante = "A-0001-00000001", CAE = "no", FechaComprob = DateTime.Today };
            // The message must match exactly, trailing space included, and Assert.Throws requires
            // the thrown type to be exactly Exception, not a subclass.
            Assert.Equal("Codigo de autorizacion invalido ", Assert.Throws<Exception>(() => qr.GetQRCode()).Message);

            // CAE "1" must pass its check so that the failure reported comes from the malformed
            // own CUIT.
            qr.CAE = "1";
            qr.MiCUIT = "20/123";
            Assert.Equal("CUIT propio invalido ", Assert.Throws<Exception>(() => qr.GetQRCode()).Message);
        }
    }
}
