/*
 * Builds the link for the AFIP electronic invoice QR code from an invoice's fields. GetQRCode
 * first runs SetData, which parses the string properties into the shared Js object. It then
 * serializes Js to JSON, Base64-encodes the UTF-8 bytes and appends the result to a fixed URL
 * query. Js is created once per instance and reused, so a field that SetData skips keeps any value
 * set earlier by the caller or by a previous call.
 */
using Newtonsoft.Json;
using System;
using DalraRio.Library;
using System.Text;

namespace DalraRio.AFIP.CodigoQR
{
    public class CodigoQR
    {
        public string MiCUIT { get; set; }
        public string NroComprobante { get; set; } //Formato punto de venta, guion, numero de comprobante
        public string CAE { get; set; }
        public string CUIT { get; set; }
        public string TipoComprob { get; set; }
        public DateTime? FechaComprob { get; set; }
        public decimal Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
        public decimal Cotizacion
        {
            get { return _Cotizacion; }
            set { _Cotizacion = value; }
        }
        public string SignoMonetario
        {
            get { return _SignoMonetario; }
            set { _SignoMonetario = value; }
        }
        public JS_QR_AFIP_Ent Js { get => _js; set => _js = value; }

        JS_QR_AFIP_Ent _js = new JS_QR_AFIP_Ent { };
        decimal _Total = 0;
        /// <summary>
        /// With these defaults the payload carries an exchange rate of 1 and the peso code unless
        /// the caller sets other values.
        /// </summary>
        decimal _Cotizacion = 1;
        string _SignoMonetario = "$";
        public CodigoQR()
        {

        }

        void SetData()
        {
            // Only CAE and MiCUIT are required to parse, and they throw if they don't; the other
            // numeric fields are set only when they parse. FechaComprob must have a value, since
            // reading .Value on null throws.
            try
            {
                long lconv;
                int iconv;
                string temp;

                if (Int64.TryParse(CAE, out lconv))
                {
                    Js.CodAut = lconv;
                }
                else
                {
                    throw new Exception("Codigo de autorizacion invalido ");
                }
                Js.Ctz = Cotizacion;

                if (Int64.TryParse(ConvertionHelper.QuitaCaracteres(MiCUIT, ConvertionHelper.FormaAplicar.Puntuacion), out lconv))
                {
                    Js.Cuit = lconv;
                }
                else
                {
                    throw new Exception("CUIT propio invalido ");
                }

                // Builds year-month-day by hand with zero padding, so month 3 and day 5 become 03
                // and 05.
                Js.Fecha = FechaComprob.Value.Date.Year.ToString() + "-" + FechaComprob.Value.Month.ToString().PadLeft(2, '0') + "-" + FechaComprob.Value.Date.Day.ToString().PadLeft(2, '0');
                Js.Importe = Total;
                // Any other sign leaves Moneda unchanged.
                if (SignoMonetario == "$")
                {
                    Js.Moneda = "PES";
                }
                else if (SignoMonetario == "U$S")
                {
                    Js.Moneda = "DOL";
                }
                else if (SignoMonetario == "€")
                {
                    Js.Moneda = "060";
                }

                // Takes the 8 characters after the last dash, so "0001-00000123" gives 123.
                // Substring throws if fewer than 8 characters follow. Without a dash, LastIndexOf
                // returns -1 and the read starts at index 0.
                if (Int64.TryParse(NroComprobante.Substring(NroComprobante.LastIndexOf("-") + 1, 8), out lconv))
                {
                    Js.NroCmp = lconv;
                }
                // A null CUIT is treated as empty, which fails to parse and leaves NroDocRec
                // unchanged.
                if (Int64.TryParse(ConvertionHelper.QuitaCaracteres(CUIT ?? "", ConvertionHelper.FormaAplicar.Puntuacion), out lconv))
                {
                    Js.NroDocRec = lconv;
                }
                // Point of sale is the part before the last dash, after the letter's dash if there
                // is one, so "A-0001-00000001" and "0001-00000001" both give 1.
                temp = NroComprobante.Substring(0, NroComprobante.LastIndexOf("-"));
                temp = temp.Substring(temp.LastIndexOf("-") + 1);
                if (Int32.TryParse(temp, out iconv))
                {
                    Js.PtoVta = iconv;
                }

                if (Int32.TryParse(TipoComprob, out iconv))
                {
                    Js.TipoCmp = iconv;
                }

                // The authorization type, the receiver document type and the format version are
                // fixed values, whatever the input.
                Js.TipoCodAut = "E";

                Js.TipoDocRec = 80;
                Js.Ver = 1;
            }
            catch (Exception ex)
            {
                // Rethrows with the same message and the caught exception's inner exception, so
                // the caught exception and its stack trace are not carried along.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        string GetQRJason()
        {
            return Serialize.ToJson(Js);
        }

        public string GetBase64Data(string js)
        {
            return Encoding.UTF8.ToBase64(js);
        }

        /// <summary>
        /// This is the only path that runs SetData, so the Js fields are refreshed from the
        /// properties on each call.
        /// </summary>
        public string GetQRCode()
        {
            SetData();
            return "https://www.afip.gob.ar/fe/qr/?p=" + GetBase64Data(GetQRJason());
        }
    }
}
