/*
 * Builds an authenticated client for the AFIP electronic invoicing SOAP service (WsFev1) and turns
 * the application's invoice entities into CAE requests and catalogue lookups. The constructors
 * call ServiceAutentication, which loads the access ticket through AutenticationManager, picks the
 * test or production endpoint from the certificate path, and fills the shared FEAuthRequest with
 * CUIT, Sign and Token. After that, every public method sends that same authRequest through the
 * one ServiceSoapClient. SolicitarCAE also copies the emitter data onto ConvertionManager and uses
 * it to turn the service responses into entity objects.
 */
using DalraRio.AFIP.FE.WsFev1Afip;
using System;
using System.Collections.Generic;
using DalraRio.Library;
using Entities = DalraRio.ARCA.Entities;

namespace DalraRio.AFIP.FE
{
    public class ServiceManager
    {
        /// <summary>
        /// Copied from the loaded ticket at construction; SolicitarCAE turns it into the value of
        /// optional entry 27 on FCE invoices.
        /// </summary>
        private string _TipoRegistro_MiPyMEs;
        /// <summary>
        /// Copied from the loaded ticket at construction; sent as optional entry 2101 on FCE
        /// invoices.
        /// </summary>
        private string _CBU;
        /// <summary>
        /// Copied from the loaded ticket at construction; sent as optional entry 2102 on FCE
        /// invoices.
        /// </summary>
        private string _AliasCBU;
        /// <summary>
        /// Only ServiceAutentication writes this field, and it has no public setter. Under
        /// homologación it holds the CUIT read from stored parameters, not the constructor
        /// argument.
        /// </summary>
        private string _CUIT;
        /// <summary>
        /// Stays null until ServiceAutentication runs, so a path set through the property after
        /// construction does not change the endpoint or the ticket already loaded.
        /// </summary>
        private string _CertificatePath;

        public string TipoRegistro_MiPyMEs
        {
            get { return _TipoRegistro_MiPyMEs; }
            set { _TipoRegistro_MiPyMEs = value; }
        }

        public string CBU
        {
            get { return _CBU; }
            set { _CBU = value; }
        }

        public string AliasCBU
        {
            get { return _AliasCBU; }
            set { _AliasCBU = value; }
        }

        public string CUIT
        {
            get { return _CUIT; }
        }

        public string CertificatePath
        {
            get { return _CertificatePath; }
            set { _CertificatePath = value; }
        }

        /// <summary>
        /// A single request object shared by every web service call of this instance. Its Cuit,
        /// Sign and Token are filled once during construction and never re-read afterwards.
        /// </summary>
        private FEAuthRequest authRequest = new FEAuthRequest();
        private AutenticationManager Auth = new AutenticationManager();
        /// <summary>
        /// Created only inside ServiceAutentication with the "ServiceSoap" endpoint configuration
        /// and a URL taken from stored parameters.
        /// </summary>
        private ServiceSoapClient ws;
        /// <summary>
        /// Message of the exception that every expiry-guarded method throws once DateTime.Now
        /// reaches Auth.ExpirationTime.
        /// </summary>
        private string sCertificadoAFIPExpirado = "Certificado AFIP Expirado; Debe Generar Uno Nuevo!";

        /// <summary>
        /// Passes an empty path, so ServiceAutentication falls back to the "CertificatePath"
        /// parameter.
        /// </summary>
        public ServiceManager(string MiCuit)
        {
            ServiceAutentication(MiCuit, string.Empty);
        }

        /// <summary>
        /// An explicit non-empty path takes priority over the stored "CertificatePath" parameter.
        /// </summary>
        public ServiceManager(string MiCuit, string MiCertificatePath)
        {
            ServiceAutentication(MiCuit, MiCertificatePath);
        }

        /// <summary>
        /// The order matters: the ticket must be loaded before Sign, Token, CBU, AliasCBU and
        /// TipoRegistro_MiPyMEs are copied from Auth. The CUIT must also be resolved and validated
        /// before authRequest can be used. Any failure throws, so an instance never exists without
        /// a numeric Cuit in authRequest.
        /// </summary>
        private void ServiceAutentication(string MiCuit, string MiCertificatePath)
        {
            // UniqueId and Service come from stored parameters and are set on Auth before LoadTA
            // runs.
            Auth.UniqueId = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("UniqueId");
            Auth.Service = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("ServicioFE");

            if (!string.IsNullOrEmpty(MiCertificatePath))
            {
                CertificatePath = MiCertificatePath;
            }

            // At construction the backing field is still null, so this branch only runs when the
            // constructor received no path.
            if (string.IsNullOrEmpty(CertificatePath))
            {
                CertificatePath = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("CertificatePath");
            }

            Auth.LoadTA(CertificatePath);

            // A case-sensitive substring test on the path chooses the environment. A path
            // containing "Homologacion" uses the test URL and the test CUIT parameter and ignores
            // MiCuit; any other path uses the production URL and MiCuit.
            if (CertificatePath.Contains("Homologacion"))
            {
                ws = new ServiceSoapClient("ServiceSoap", Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("URLFactElectServiceSoapHomologacion"));
                _CUIT = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("FactElectCuitHomologacion");
            }
            else
            {
                ws = new ServiceSoapClient("ServiceSoap", Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto("URLFactElectServiceSoapProduccion"));
                _CUIT = MiCuit;
            }

            // Catches a missing test CUIT parameter or an empty MiCuit before parsing.
            if (string.IsNullOrEmpty(_CUIT))
            {
                throw new Exception("Error al leer u obtener el CUIT");
            }

            // Non-digits are stripped first, so a formatted value such as "12-34567890-1" becomes
            // 12345678901. A value with no digits, or one too long for a long, fails to parse and
            // throws the same error.
            if (long.TryParse(ConvertionHelper.QuitaCaracteres(_CUIT, ConvertionHelper.FormaAplicar.SoloNumeros), out long CUIT))
            {
                authRequest.Cuit = CUIT;
            }
            else
            {
                throw new Exception("Error al leer u obtener el CUIT");
            }

            authRequest.Sign = Auth.Sign;
            authRequest.Token = Auth.Token;

            // These are exposed through the public properties and later copied to
            // ConvertionManager by SolicitarCAE.
            CBU = Auth.CBU;
            AliasCBU = Auth.AliasCBU;
            TipoRegistro_MiPyMEs = Auth.TipoRegistro_MiPyMEs;
        }

        /// <summary>
        /// Returns true only when all three status fields are exactly "OK". Any exception, such as
        /// a network failure, returns false instead of propagating. This check does not use
        /// authRequest or the ticket expiry.
        /// </summary>
        public bool FEDummy()
        {
            try
            {
                DummyResponse resp = ws.FEDummy();
                return (resp.AppServer == "OK" && resp.AuthServer == "OK" && resp.DbServer == "OK");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a one-record FECAERequest from the invoice entity, sends it with FECAESolicitar
        /// and converts the response through ConvertionManager. Some inputs are changed in place:
        /// in the foreign-currency case with a relation coefficient, Comprobante.Total and each
        /// closing line's Importe are multiplied, so the caller sees the converted amounts.
        /// </summary>
        public Entities.FECAEResultEnt SolicitarCAE(Entities.ComprobanteEnt Comprobante)
        {
            // Checked before any request is built. Once the ticket time has passed, the method
            // throws and nothing is sent.
            if (DateTime.Now < Auth.ExpirationTime)
            {
                // These are set on ConvertionManager and not on the instance. They hold the values
                // of the latest call, and the associated-voucher and optional-data code below
                // reads them from there.
                ConvertionManager.CUIT_Emisor = CUIT;
                ConvertionManager.CBU = CBU;
                ConvertionManager.AliasCBU = AliasCBU;
                ConvertionManager.TipoRegistro_MiPyMEs = TipoRegistro_MiPyMEs;

                FECAERequest Request = new FECAERequest();
                // Consumer-final threshold. A stored value of zero or below falls back to 1000,
                // which the DocTipo choice below uses.
                double ImporteAPartirPideNroDocCF = (double)Parametros.SqlDataAccess.SqlDataAccess.GetParametroDecimal("ImporteAPartirPideNroDocCF");
                if (ImporteAPartirPideNroDocCF <= 0) ImporteAPartirPideNroDocCF = 1000;

                int CbteTipo = 0;
                // A non-numeric DescFiscal or PuntoVenta leaves the type or point of sale at 0
                // without an error.
                int.TryParse(Comprobante.DescFiscal, out CbteTipo);
                int PtoVta = 0;
                int.TryParse(Comprobante.PuntoVenta, out PtoVta);
                string Letra = Comprobante.Letra;
                long CbteNro = Comprobante.Operacion;
                int DocTipo = Comprobante.IdDocumTipo;
                long DocNro = 0;
                string auxNro = null;

                // A missing document number stays 0. Dashes are removed before parsing, but any
                // other non-digit makes TryParse fail and also leaves 0.
                if (!string.IsNullOrEmpty(Comprobante.NroImpos))
                {
                    auxNro = Comprobante.NroImpos;
                    if (auxNro.Contains("-")) auxNro = ConvertionHelper.QuitaCaracteres(auxNro, ConvertionHelper.FormaAplicar.SoloNumeros);
                    long.TryParse(auxNro, out DocNro);
                }

                FECAECabRequest cabReq = new FECAECabRequest();
                // Always one record, so CbteDesde and CbteHasta below both carry the same voucher
                // number.
                cabReq.CantReg = 1;
                cabReq.CbteTipo = CbteTipo;
                cabReq.PtoVta = PtoVta;

                // FechaComprob must have a value, otherwise .Value throws. The yyyyMMdd string is
                // reused for the service dates and for the remito association.
                string fecha = Comprobante.FechaComprob.Value.ToString("yyyyMMdd");
                Request.FeCabReq = cabReq;
                Request.FeDetReq = new FECAEDetRequest[1];
                Request.FeDetReq[0] = new FECAEDetRequest();

                Request.FeDetReq[0].CbteDesde = CbteNro;
                Request.FeDetReq[0].CbteHasta = CbteNro;
                Request.FeDetReq[0].CbteFch = fecha;
                Request.FeDetReq[0].DocNro = DocNro;

                // Subtotal is kept only for the final Letra "C" fallback. Total may be replaced
                // later by the currency coefficient.
                double Subtotal = (double)(Comprobante.Subtotal.GetValueOrDefault());
                double Total = (double)(Comprobante.Total.GetValueOrDefault());

                // ImpNeto starts at 0 and is built up from the closing lines further down.
                Request.FeDetReq[0].ImpNeto = 0;
                Request.FeDetReq[0].ImpTotal = Total;
                Request.FeDetReq[0].Concepto = 3; // Productos y Servicios

                // An explicit document type always wins. Without one, any IdContribuyente other
                // than "CF" gets 80. A "CF" invoice gets 99 below the threshold and 86 at or above
                // it. With the default 1000, a total of 999.99 gives 99 and a total of 1000 gives
                // 86.
                if (DocTipo > 0)
                {
                    Request.FeDetReq[0].DocTipo = DocTipo;
                }
                else if (Comprobante.IdContribuyente != "CF")
                {
                    Request.FeDetReq[0].DocTipo = 80; // CUIT
                }
                else if (Total < ImporteAPartirPideNroDocCF)
                {
                    Request.FeDetReq[0].DocTipo = 99;
                }
                else
                {
                    Request.FeDetReq[0].DocTipo = 86;
                }

                // Prefix tests cover "RI", "EX" and "MT", so "RI" followed by anything maps to 1.
                // "NCA" and "PI" must match exactly. Any other non-empty value, like an empty one,
                // gets 5.
                if (!string.IsNullOrEmpty(Comprobante.IdContribuyente))
                {
                    if (Comprobante.IdContribuyente.StartsWith("RI"))
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 1;
                    }
                    else if (Comprobante.IdContribuyente.StartsWith("EX"))
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 4;
                    }
                    else if (Comprobante.IdContribuyente.StartsWith("MT"))
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 6;
                    }
                    else if (Comprobante.IdContribuyente == "NCA")
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 7;
                    }
                    else if (Comprobante.IdContribuyente == "PI")
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 8;
                    }
                    else
                    {
                        Request.FeDetReq[0].CondicionIVAReceptorId = 5;
                    }
                }
                else
                {
                    Request.FeDetReq[0].CondicionIVAReceptorId = 5; // CF
                }

                if (Request.FeDetReq[0].Concepto == 1) // Productos
                {
                    Request.FeDetReq[0].FchServDesde = "";
                    Request.FeDetReq[0].FchServHasta = "";
                }
                else if (Request.FeDetReq[0].Concepto == 2 || Request.FeDetReq[0].Concepto == 3) // Servicios o ProdYServ
                {
                    // The payment due date defaults to the voucher date. FCE types (201, 206, 211)
                    // replace it with FechaVto when one exists, and NCE types clear it so the
                    // field is not sent.
                    string FchVtoPago = fecha;
                    if (cabReq.CbteTipo == 201 || cabReq.CbteTipo == 206 || cabReq.CbteTipo == 211)
                    {
                        if (Comprobante.FechaVto.HasValue)
                        {
                            FchVtoPago = Comprobante.FechaVto.Value.ToString("yyyyMMdd");
                        }
                    }
                    else if (cabReq.CbteTipo == 202 || cabReq.CbteTipo == 203 || cabReq.CbteTipo == 207 || cabReq.CbteTipo == 208 || cabReq.CbteTipo == 212 || cabReq.CbteTipo == 213)
                    {
                        FchVtoPago = string.Empty;
                    }

                    // The service period is set to the single voucher date on both ends.
                    Request.FeDetReq[0].FchServDesde = fecha;
                    Request.FeDetReq[0].FchServHasta = fecha;
                    if (!string.IsNullOrEmpty(FchVtoPago))
                    {
                        Request.FeDetReq[0].FchVtoPago = FchVtoPago;
                    }
                    // Pesos at rate 1 are the default. Only the foreign-currency block below can
                    // change them.
                    Request.FeDetReq[0].MonCotiz = 1;
                    Request.FeDetReq[0].MonId = "PES";

                    // Moneda extranjera
                    if (Comprobante.GuidMoneda.HasValue && (cabReq.CbteTipo == 19 || cabReq.CbteTipo == 20 || cabReq.CbteTipo == 21 || cabReq.CbteTipo == 22))
                    {
                        // The currency is applied only for types 19 to 22 with GuidMoneda set, and
                        // only when the Moneda entity has an AFIP code and a positive rate.
                        // Otherwise the pesos default stays.
                        if (Comprobante.Moneda != null)
                        {
                            Entities.MonedaEnt monedaEnt = Comprobante.Moneda;
                            if (!string.IsNullOrEmpty(monedaEnt.CodigoAfip) && monedaEnt.Cotizacion.HasValue && monedaEnt.Cotizacion.Value > 0)
                            {
                                Request.FeDetReq[0].MonCotiz = (double)monedaEnt.Cotizacion.Value;
                                Request.FeDetReq[0].MonId = monedaEnt.CodigoAfip;

                                // With a coefficient of 2, a Total of 500 becomes 1000 and each
                                // closing line's Importe doubles. ImpTotal is then refreshed from
                                // the new Total, and the IVA, net and tax sums computed later use
                                // the doubled line amounts.
                                if (monedaEnt.CoeficienteRelacion.HasValue)
                                {
                                    foreach (Entities.ComprobanteCierreEnt CompCie in Comprobante.ComprobantesCierres)
                                    {
                                        CompCie.Importe = CompCie.Importe * monedaEnt.CoeficienteRelacion.Value;
                                    }

                                    // Cambia el Total del Comprobante
                                    Comprobante.Total = Comprobante.Total * monedaEnt.CoeficienteRelacion.Value;
                                    Total = (double)(Comprobante.Total.GetValueOrDefault());
                                    Request.FeDetReq[0].ImpTotal = Total;
                                }
                            }
                        }
                    }

                    // ComprobAsociados is read without a null check, so the entity must supply a
                    // list, even an empty one.
                    int countCbtesAsociados = Comprobante.ComprobAsociados.Count;
                    int index = 0;

                    // El remito se agrega como primer comprobante asociado
                    if (!string.IsNullOrEmpty(Comprobante.NroRemito) && (CbteTipo == 1 || CbteTipo == 6 || CbteTipo == 11 || CbteTipo == 51 || CbteTipo == 201 || CbteTipo == 206 || CbteTipo == 211))
                    {
                        // The remito is only added for the listed invoice types, and it takes slot
                        // 0 so the other associations start at index 1. The number is sliced by
                        // position: for "R-0001-00001234", Substring(2,4) gives point of sale 1
                        // and Substring(7,8) gives number 1234.
                        try
                        {
                            Request.FeDetReq[0].CbtesAsoc = new CbteAsoc[countCbtesAsociados + 1];
                            Request.FeDetReq[0].CbtesAsoc[index] = new CbteAsoc();
                            Request.FeDetReq[0].CbtesAsoc[index].Cuit = ConvertionManager.CUIT_Emisor;
                            Request.FeDetReq[0].CbtesAsoc[index].Tipo = 91; //Codigo 91 para Remitos
                            Request.FeDetReq[0].CbtesAsoc[index].CbteFch = Request.FeDetReq[0].CbteFch;
                            Request.FeDetReq[0].CbtesAsoc[index].Nro = long.Parse(Comprobante.NroRemito.Substring(7, 8));
                            Request.FeDetReq[0].CbtesAsoc[index].PtoVta = int.Parse(Comprobante.NroRemito.Substring(2, 4));
                            index++;
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.Write(ex);
                            // When slicing fails, the error is logged and the array is rebuilt at
                            // the size of the other associations, so index stays 0 and they fill
                            // from the start.
                            if (countCbtesAsociados > 0)
                            {
                                Request.FeDetReq[0].CbtesAsoc = new CbteAsoc[countCbtesAsociados];
                            }
                        }
                    }
                    else if (countCbtesAsociados > 0)
                    {
                        // Without a remito, the array is sized exactly to the associated vouchers.
                        // With none at all, CbtesAsoc is left unset.
                        Request.FeDetReq[0].CbtesAsoc = new CbteAsoc[countCbtesAsociados];
                    }

                    foreach (Entities.ComprobanteEnt item in Comprobante.ComprobAsociados)
                    {
                        try
                        {
                            // Each associated voucher uses the same position slicing of
                            // NroComprobante as the remito, with its own date and DescFiscal as
                            // type. A failure on one item is logged and skipped without advancing
                            // index.
                            Request.FeDetReq[0].CbtesAsoc[index] = new CbteAsoc();
                            Request.FeDetReq[0].CbtesAsoc[index].Cuit = ConvertionManager.CUIT_Emisor;
                            Request.FeDetReq[0].CbtesAsoc[index].CbteFch = item.FechaComprob.Value.ToString("yyyyMMdd");
                            Request.FeDetReq[0].CbtesAsoc[index].Nro = long.Parse(item.NroComprobante.Substring(7, 8));
                            Request.FeDetReq[0].CbtesAsoc[index].PtoVta = int.Parse(item.NroComprobante.Substring(2, 4));
                            int AuxCbteTipo = 0;
                            int.TryParse(item.DescFiscal, out AuxCbteTipo);
                            Request.FeDetReq[0].CbtesAsoc[index].Tipo = AuxCbteTipo;
                            index++;
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.Write(ex);
                        }
                    }

                    // The first pass over the closing lines adds amounts into the header totals
                    // and counts the IVA and tax lines, so the arrays can be sized before the
                    // second pass fills them.
                    int CantidadAlicIva = 0;
                    int CantidadTributos = 0;

                    foreach (Entities.ComprobanteCierreEnt CompCie in Comprobante.ComprobantesCierres)
                    {
                        if (!string.IsNullOrEmpty(CompCie.IdSegunAfip))
                        {
                            // The order of these Contains tests decides the bucket. "NoGrav" must
                            // be tested before "Grav", because "NoGrav" also contains "Grav" and
                            // would otherwise be added to the net amount. Lines that match no
                            // bucket add nothing.
                            if (CompCie.IdSegunAfip.Contains("IVA"))
                            {
                                Request.FeDetReq[0].ImpIVA += double.Parse(CompCie.Importe.ToString());
                                Request.FeDetReq[0].ImpIVA = Math.Round(Request.FeDetReq[0].ImpIVA, 2);
                                CantidadAlicIva++;
                            }
                            else if (CompCie.IdSegunAfip.Contains("EXE"))
                            {
                                Request.FeDetReq[0].ImpOpEx += double.Parse(CompCie.Importe.ToString());
                            }
                            else if (CompCie.IdSegunAfip.Contains("NoGrav"))
                            {
                                // For Letra "C", non-taxed amounts go into ImpNeto instead of
                                // ImpTotConc.
                                if (Letra == "C")
                                {
                                    Request.FeDetReq[0].ImpNeto += double.Parse(CompCie.Importe.ToString());
                                }
                                else
                                {
                                    Request.FeDetReq[0].ImpTotConc += double.Parse(CompCie.Importe.ToString());
                                }
                            }
                            else if (CompCie.IdSegunAfip.Contains("Grav") ||
                                     CompCie.IdSegunAfip.Contains("G105") || CompCie.IdSegunAfip.Contains("G025") ||
                                     CompCie.IdSegunAfip.Contains("G21") || CompCie.IdSegunAfip.Contains("G27") ||
                                     CompCie.IdSegunAfip.Contains("G0") || CompCie.IdSegunAfip.Contains("G5"))
                            {
                                // The taxed codes all go into the net amount. "G0" also matches
                                // "G025", so that test would catch it even if it came first.
                                Request.FeDetReq[0].ImpNeto += double.Parse(CompCie.Importe.ToString());
                            }
                            else if (CompCie.IdSegunAfip.Contains("TRIB"))
                            {
                                Request.FeDetReq[0].ImpTrib += double.Parse(CompCie.Importe.ToString());
                                CantidadTributos++;
                            }
                        }
                    }

                    // Every total is rounded to two decimals before sending, because double sums
                    // can leave extra digits.
                    Request.FeDetReq[0].ImpIVA = Math.Round(Request.FeDetReq[0].ImpIVA, 2);
                    Request.FeDetReq[0].ImpNeto = Math.Round(Request.FeDetReq[0].ImpNeto, 2);
                    Request.FeDetReq[0].ImpOpEx = Math.Round(Request.FeDetReq[0].ImpOpEx, 2);
                    Request.FeDetReq[0].ImpTotConc = Math.Round(Request.FeDetReq[0].ImpTotConc, 2);
                    Request.FeDetReq[0].ImpTrib = Math.Round(Request.FeDetReq[0].ImpTrib, 2);

                    // The arrays stay null when there are no IVA or tax lines.
                    if (CantidadAlicIva > 0)
                    {
                        Request.FeDetReq[0].Iva = new AlicIva[CantidadAlicIva];
                    }

                    if (CantidadTributos > 0)
                    {
                        Request.FeDetReq[0].Tributos = new Tributo[CantidadTributos];
                    }

                    int indexIVA = 0;
                    int indexTRIB = 0;

                    // The second pass builds the detail entries from the same closing lines, in
                    // the same order as the first pass, but only for lines with an
                    // IdentificadorBajada greater than 0.
                    foreach (Entities.ComprobanteCierreEnt CompCie in Comprobante.ComprobantesCierres)
                    {
                        if (!string.IsNullOrEmpty(CompCie.IdSegunAfip) && CompCie.IdentificadorBajada > 0)
                        {
                            if (CompCie.IdSegunAfip.Contains("IVA"))
                            {
                                Request.FeDetReq[0].Iva[indexIVA] = new AlicIva();

                                Request.FeDetReq[0].Iva[indexIVA].Id = CompCie.IdentificadorBajada.Value;
                                Request.FeDetReq[0].Iva[indexIVA].BaseImp = double.Parse(CompCie.BaseImponible.ToString());
                                Request.FeDetReq[0].Iva[indexIVA].Importe = double.Parse(CompCie.Importe.ToString());
                                indexIVA++;
                            }
                            else if (CompCie.IdSegunAfip.Contains("TRIB"))
                            {
                                Request.FeDetReq[0].Tributos[indexTRIB] = new Tributo();
                                Request.FeDetReq[0].Tributos[indexTRIB].Desc = CompCie.IdSegunAfip;
                                Request.FeDetReq[0].Tributos[indexTRIB].Alic = double.Parse(CompCie.PorcentajeAAplicar.ToString());
                                Request.FeDetReq[0].Tributos[indexTRIB].BaseImp = double.Parse(CompCie.BaseImponible.ToString());
                                Request.FeDetReq[0].Tributos[indexTRIB].Importe = double.Parse(CompCie.Importe.ToString());
                                // The identifier goes through its string form to become a short,
                                // so a value above short.MaxValue throws here.
                                Request.FeDetReq[0].Tributos[indexTRIB].Id = short.Parse(CompCie.IdentificadorBajada.Value.ToString());
                                indexTRIB++;
                            }
                        }
                    }

                    // For FCE types, exactly three optional entries are sent, with Ids 2101, 2102
                    // and 27. Their values come from ConvertionManager, which was set at the start
                    // of this call.
                    if (Request.FeCabReq.CbteTipo == 201 || Request.FeCabReq.CbteTipo == 206 || Request.FeCabReq.CbteTipo == 211)// Solicita datos adicionales para FCE
                    {
                        Request.FeDetReq[0].Opcionales = new Opcional[3];
                        Opcional o = new Opcional();

                        o.Id = "2101";
                        o.Valor = ConvertionManager.CBU;
                        Request.FeDetReq[0].Opcionales[0] = o;

                        o = new Opcional();
                        o.Id = "2102";
                        o.Valor = ConvertionManager.AliasCBU;
                        Request.FeDetReq[0].Opcionales[1] = o;

                        o = new Opcional();
                        o.Id = "27";
                        // "SCA" and "ADC" are passed through unchanged. "USER", null and any other
                        // value all send "ADC".
                        if (ConvertionManager.TipoRegistro_MiPyMEs == "SCA" || ConvertionManager.TipoRegistro_MiPyMEs == "ADC")
                        {
                            o.Valor = ConvertionManager.TipoRegistro_MiPyMEs;
                        }
                        else if (ConvertionManager.TipoRegistro_MiPyMEs == "USER")
                        {
                            o.Valor = "ADC";
                        }
                        else
                        {
                            o.Valor = "ADC";
                        }

                        Request.FeDetReq[0].Opcionales[2] = o;
                    }
                    else if (Request.FeCabReq.CbteTipo == 202 || Request.FeCabReq.CbteTipo == 203 || Request.FeCabReq.CbteTipo == 207 || Request.FeCabReq.CbteTipo == 208 || Request.FeCabReq.CbteTipo == 212 || Request.FeCabReq.CbteTipo == 213)// Solicita datos adicionales para NCE
                    {
                        // NCE types carry a single optional entry 22, which is "S" only when
                        // OpcionalesValor is exactly "S" and "N" otherwise, including when it is
                        // null.
                        Request.FeDetReq[0].Opcionales = new Opcional[1];
                        Opcional o = new Opcional
                        {
                            Id = "22"
                        };
                        o.Valor = Comprobante.OpcionalesValor == "S" ? "S" : "N";
                        Request.FeDetReq[0].Opcionales[0] = o;
                    }

                    // For Letra "C", if no closing line added to the net amount, the entity's
                    // Subtotal is used instead, so a "C" voucher with no classified lines still
                    // sends a net amount.
                    if (Letra == "C" && Request.FeDetReq[0].ImpNeto == 0)
                    {
                        Request.FeDetReq[0].ImpNeto = Subtotal;
                    }
                }

                // The service call is made on every path once the guard passes. Exceptions from
                // the client propagate to the caller unchanged.
                FECAEResponse Respuesta = ws.FECAESolicitar(authRequest, Request);

                return ConvertionManager.Convert(Respuesta);
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Looks up one authorised voucher by type, number and point of sale, and converts the
        /// response through ConvertionManager.
        /// </summary>
        public Entities.FECompConsResultEnt ConsultarComprobFE(int TipoComprobante, int NroComprobante, int PuntoVenta)
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                FECompConsultaReq req = new FECompConsultaReq
                {
                    CbteNro = NroComprobante,
                    CbteTipo = TipoComprobante,
                    PtoVta = PuntoVenta
                };

                FECompConsultaResponse resp = ws.FECompConsultar(authRequest, req);

                return ConvertionManager.Convert(resp);
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Returns the last authorised number for the point of sale and type. Note the client call
        /// takes the point of sale before the type, the opposite of this method's parameter order.
        /// </summary>
        public int ConsultarUltNroComprobante(int TipoComprobante, int PuntoVenta)
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                var resp = ws.FECompUltimoAutorizado(authRequest, PuntoVenta, TipoComprobante);
                return resp.CbteNro;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Like the other parameter lookups below, this is guarded by the ticket expiry and copies
        /// each Id and Desc of ResultGet into a KeyValueEnt, keeping the service order.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposComprobantes()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                CbteTipoResponse resp = ws.FEParamGetTiposCbte(authRequest);

                foreach (CbteTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for concept types.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposConceptos()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                ConceptoTipoResponse resp = ws.FEParamGetTiposConcepto(authRequest);

                foreach (ConceptoTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for document types.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposDocumento()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                DocTipoResponse resp = ws.FEParamGetTiposDoc(authRequest);

                foreach (DocTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for IVA types.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposIVA()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                IvaTipoResponse resp = ws.FEParamGetTiposIva(authRequest);

                foreach (IvaTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for currencies.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposMoneda()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                MonedaResponse resp = ws.FEParamGetTiposMonedas(authRequest);

                foreach (Moneda item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for optional data types.
        /// </summary>
        public List<Entities.KeyValueEnt> GetOpcionales()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                OpcionalTipoResponse resp = ws.FEParamGetTiposOpcional(authRequest);

                foreach (OpcionalTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Same expiry guard and Id/Desc copy, for tax types.
        /// </summary>
        public List<Entities.KeyValueEnt> GetTiposTributo()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.KeyValueEnt> list = new List<Entities.KeyValueEnt>();

                FETributoResponse resp = ws.FEParamGetTiposTributos(authRequest);

                foreach (TributoTipo item in resp.ResultGet)
                {
                    list.Add(new Entities.KeyValueEnt { Key = item.Id, Value = item.Desc });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Copies number, emission type, blocked flag and removal date of each point of sale as
        /// they come from the service.
        /// </summary>
        public List<Entities.FEPtoVentaEnt> GetPuntosDeVenta()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                List<Entities.FEPtoVentaEnt> list = new List<Entities.FEPtoVentaEnt>();

                FEPtoVentaResponse resp = ws.FEParamGetPtosVenta(authRequest);

                foreach (PtoVenta item in resp.ResultGet)
                {
                    list.Add(new Entities.FEPtoVentaEnt { Nro = item.Nro, EmisionTipo = item.EmisionTipo, Bloqueado = item.Bloqueado, FchBaja = item.FchBaja });
                }

                return list;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// MonedaId and FchCotiz are passed to the service unchanged. The result's currency, rate
        /// and date are copied into a new entity.
        /// </summary>
        public Entities.FECotizacionEnt GetCotizacionMoneda(string MonedaId, string FchCotiz)
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                FECotizacionResponse resp = ws.FEParamGetCotizacion(authRequest, MonedaId, FchCotiz);

                Entities.FECotizacionEnt FECotizacionEnt = new Entities.FECotizacionEnt { MonId = resp.ResultGet.MonId, MonCotiz = resp.ResultGet.MonCotiz, FchCotiz = resp.ResultGet.FchCotiz };

                return FECotizacionEnt;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Returns the service's maximum number of records allowed per request.
        /// </summary>
        public int GetCantMaxRegistros()
        {
            if (DateTime.Now < Auth.ExpirationTime)
            {
                FERegXReqResponse resp = ws.FECompTotXRequest(authRequest);

                return resp.RegXReq;
            }
            else
            {
                throw new Exception(sCertificadoAFIPExpirado);
            }
        }

        /// <summary>
        /// Unlike the other lookups, this method does not check the ticket expiry. Errors reported
        /// in the response are turned into exceptions, and a response without ResultGet returns
        /// null rather than an empty list.
        /// </summary>
        public List<Entities.FECondicionIvaEnt> CondicionIvaReceptor(string Clase_Comprobante)
        {
            List<Entities.FECondicionIvaEnt> list = new List<Entities.FECondicionIvaEnt>();
            CondicionIvaReceptorResponse resp = new CondicionIvaReceptorResponse();

            try
            {
                resp = ws.FEParamGetCondicionIvaReceptor(authRequest, Clase_Comprobante);
                // The length is taken before the error check, with 0 when there is no result.
                int cant = resp.ResultGet?.Length ?? 0;
                // Any non-null Errors array raises the first entry's code and message.
                if (resp.Errors != null)
                {
                    throw new Exception(resp.Errors[0].Code + " - " + resp.Errors[0].Msg);
                }

                if (resp.ResultGet != null)
                {
                    for (int i = 0; i < cant; i++)
                    {
                        Entities.FECondicionIvaEnt Condicion = new Entities.FECondicionIvaEnt { Clase_Comprobante = resp.ResultGet[i].Cmp_Clase, Descripcion = resp.ResultGet[i].Desc, Id = resp.ResultGet[i].Id };
                        list.Add(Condicion);
                    }

                    return list;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                // When the response carried errors, the exception is replaced by one holding just
                // the first error message without its code. Otherwise the original exception, such
                // as a client failure, is rethrown as is.
                if (resp != null && resp.Errors != null && resp.Errors.Length > 0)
                {
                    throw new Exception(resp.Errors[0].Msg);
                }
                throw;
            }
        }
    }
}
