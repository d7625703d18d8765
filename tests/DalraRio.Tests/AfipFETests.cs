/*
 * Runs the electronic-invoicing code against a local HTTP server held by ArcaFixture: signing in
 * and caching the access ticket, reading service addresses from Parametros, reading the
 * certificate, authorising vouchers and querying them back, and reading the service's parameter
 * tables. The fixture writes a self-signed certificate to the fixed paths, inserts Parametros rows
 * naming the server, makes one call on each contract, and then builds the one ServiceManager every
 * test shares. Because that service keeps counting across tests, each voucher takes its number
 * from the last one the service reports. The two converter classes need no server: they map export
 * requests and registry answers into the program's entities.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;
using ArcaWebServices;
using DalraRio.AFIP.FE;
using DalraRio.AFIP.FE.WsFev1Afip;
using DalraRio.AFIP.FE.WsLoginAfip;
using DalraRio.AFIP.FE.WsPadronAFIP;
using DalraRio.ARCA.Entities;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// The tax authority's stand-in on a free port, a self-signed certificate where the code looks
    /// for it, and the Parametros rows that point the code at both.
    /// </summary>
    public class ArcaFixture : MarketDatabase, IDisposable
    {
        /// <summary>
        /// Certificado is also written to the CertificatePath row. TA is the file where the login
        /// ticket is kept between sign-ins, as the first test's checks show. The directories must
        /// already exist, or File.WriteAllBytes and File.Copy throw and the fixture fails.
        /// </summary>
        public const string Cuit = "20123456786", Certificado = "C:\\DalraRio\\certificado.pfx", TA = "C:\\DalraRio\\RespTA.xml",
            CertificadoHomologacion = "C:\\DalraRio\\Homologacion\\certificado.pfx";
        /// <summary>
        /// Created by the field initialiser before the constructor body runs, so its addresses are
        /// known when the Parametros rows are written.
        /// </summary>
        public readonly ArcaServer Server = new ArcaServer();
        /// <summary>
        /// Kept so the certificate test can compare the dates ChkPfx reads with the ones generated
        /// here.
        /// </summary>
        public readonly X509Certificate2 Cert;
        /// <summary>
        /// The invoicing service as the program holds it: signed in once, used for every job.
        /// </summary>
        public readonly ServiceManager Fe;

        public ArcaFixture()
        {
            using (RSA rsa = RSA.Create(1024))
            {
                // The subject's CN and SERIALNUMBER parts are what ChkPfx returns as entity name
                // and CUIT, "CUIT " prefix included. Validity starts a day back, so the
                // certificate is already valid when the tests run, and it lasts a year.
                Cert = new CertificateRequest("SERIALNUMBER=CUIT " + Cuit + ", CN=Prueba", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                    .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            }
            // The RSA object is disposed when the using block ends, but the certificate returned
            // by CreateSelfSigned carries its own private key, so the exported PFX still holds it.
            // It is exported without a password.
            System.IO.File.WriteAllBytes(Certificado, Cert.Export(X509ContentType.Pfx));
            // Overwrites any copy left from an earlier run. The "Homologacion" folder in this path
            // is what the certificate-path tests rely on.
            System.IO.File.Copy(Certificado, CertificadoHomologacion, true);
            // File.Delete does not throw when the file is absent. Removing the ticket means the
            // first sign-in has to ask the server.
            System.IO.File.Delete(TA);
            // The testing SOAP address gets a port from FreePort that nothing listens on, which is
            // why FEDummy reports false there. The 5000 under ImporteAPartirPideNroDocCF is the
            // amount the consumidor final threshold test goes past, with a voucher totalling 6050.
            foreach (var (clave, valor) in new[] { ("CertificatePath", Certificado), ("ServicioFE", "wsfe"), ("UniqueId", "4711"),
                ("URLFactElectLoginCMSProduccion", Server.UrlLoginCms), ("URLFactElectServiceSoapProduccion", Server.UrlServiceSoap),
                ("URLFactElectLoginCMSHomologacion", Server.UrlLoginCms), ("URLFactElectServiceSoapHomologacion", $"http://127.0.0.1:{ArcaServer.FreePort()}/"),
                ("FactElectCuitHomologacion", "30-71234567-1"), ("ImporteAPartirPideNroDocCF", "5000") })
                Execute("INSERT INTO Parametros (Clave, ValorDefault) VALUES (@p0, @p1)", clave, valor);

            // Under emulation the first WCF call of a process takes longer than WCF's one-minute
            // timeout; one call on each contract with a patient binding gets that over with.
            var paciente = new BasicHttpBinding { OpenTimeout = TimeSpan.FromMinutes(10), SendTimeout = TimeSpan.FromMinutes(10) };
            new ServiceSoapClient(paciente, new EndpointAddress(Server.UrlServiceSoap)).FEDummy();
            // An empty request is expected to fault. Only FaultException is caught, so any other
            // failure still stops the fixture.
            try { new ChannelFactory<LoginCMS>(paciente, new EndpointAddress(Server.UrlLoginCms)).CreateChannel().loginCms(""); }
            catch (FaultException) { }
            // Built after the certificate and rows are in place. The SolicitarCAE tests expect
            // this CUIT back in the response header.
            Fe = new ServiceManager(Cuit);
        }

        /// <summary>
        /// Only the server is released; the certificate files stay on disk.
        /// </summary>
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// xUnit runs the tests of one collection one at a time, and IClassFixture gives every test
    /// here the same ArcaFixture, and so the same server and ServiceManager.
    /// </summary>
    [Collection("Database")]
    public class AfipFETests : IClassFixture<ArcaFixture>
    {
        private readonly ArcaFixture arca;
        public AfipFETests(ArcaFixture arca) { this.arca = arca; }

        // A voucher from point of sale 2, numbered after the last one the service authorised; its
        // total is the sum of its closing lines (IVA lines carry the AFIP rate id and base).
        static ComprobanteEnt Comprobante(ServiceManager fe, int tipo, string letra, string contribuyente, string nroImpos, params (string Id, int Alicuota, decimal Base, decimal Importe)[] cierres)
        {
            // The number is read when the voucher is built. Two vouchers of the same type built
            // before either is sent would get the same number. The Factura B and Factura A built
            // together below use separate types, and so separate sequences.
            var c = new ComprobanteEnt { DescFiscal = tipo.ToString(), PuntoVenta = "2", Letra = letra, IdContribuyente = contribuyente, NroImpos = nroImpos,
                FechaComprob = DateTime.Today, Operacion = fe.ConsultarUltNroComprobante(tipo, 2) + 1 };
            foreach (var x in cierres) c.ComprobantesCierres.Add(new ComprobanteCierreEnt { IdSegunAfip = x.Id, IdentificadorBajada = x.Alicuota, BaseImponible = x.Base, Importe = x.Importe });
            // Total and Subtotal are both the sum of the closing amounts. For Iva21 that is 210 +
            // 1000 = 1210. With no closing lines it is 0, which is why the class C test sets its
            // own 300.
            c.Total = c.Subtotal = c.ComprobantesCierres.Sum(x => x.Importe);
            return c;
        }
        /// <summary>
        /// One IVA line, 21% of a 1000 base = 210, with rate id 5, plus a taxed-net line of 1000
        /// that has rate id 0.
        /// </summary>
        static readonly (string, int, decimal, decimal)[] Iva21 = { ("IVA21", 5, 1000m, 210m), ("Grav21", 0, 0m, 1000m) };

        [Fact]
        public void LoadTA_RequestsATicketAndReusesItWhileValid()
        {
            // With no ticket on disk, the first manager has to sign in and write one.
            File.Delete(ArcaFixture.TA);
            var primero = new AutenticationManager();
            primero.LoadTA();
            Assert.True(File.Exists(ArcaFixture.TA));
            Assert.True(primero.ExpirationTime > DateTime.Now);

            var segundo = new AutenticationManager();
            // A second manager with a still-valid file reuses its token and signature instead of
            // signing in again.
            segundo.LoadTA();
            Assert.Equal((primero.Token, primero.Sign), (segundo.Token, segundo.Sign));

            // An expired ticket is asked for again.
            var ta = new XmlDocument();
            ta.Load(ArcaFixture.TA);
            // Backdates the expiry by one minute in sortable "s" format, so the next LoadTA has to
            // treat the ticket as expired.
            ta.SelectSingleNode("//expirationTime").InnerText = DateTime.Now.AddMinutes(-1).ToString("s");
            ta.Save(ArcaFixture.TA);
            var tercero = new AutenticationManager();
            tercero.LoadTA();
            Assert.NotEqual(primero.Token, tercero.Token);
            Assert.True(tercero.ExpirationTime > DateTime.Now);

            // DeleteTA removes the file and clears the token in memory to "".
            tercero.DeleteTA();
            Assert.False(File.Exists(ArcaFixture.TA));
            Assert.Equal("", tercero.Token);
        }

        [Fact]
        public void GetClient_LooksUpTheLoginAddressTheParametersLack()
        {
            // The parameters carry only the service id and no login address. The test only checks
            // that a ticket with a future expiry comes back, signed with the PFX in the
            // Homologacion folder.
            var manager = new AutenticationManager(false, new ParamWS_AFIP(false) { Id_WebService_Value = "wsfe" }) { UniqueId = "4711" };
            manager.GetClient(ArcaFixture.CertificadoHomologacion);
            Assert.True(manager.ExpirationTime > DateTime.Now);
        }

        [Fact]
        public void LoadParams_ReadTheServiceAddressesUnderTheirKeys()
        {
            // The Param_ properties name Parametros keys, and LoadParamsWS fills each _Value from
            // the row under its key. The testing key used here is the login one and the production
            // key is the service one, hence the two server addresses.
            var ws = new ParamWS_AFIP { Param_URLHomologacion = "URLFactElectLoginCMSHomologacion", Param_URLProduccion = "URLFactElectServiceSoapProduccion" };
            Assert.True(ws.LoadParamsWS());
            Assert.Equal((arca.Server.UrlLoginCms, arca.Server.UrlServiceSoap), (ws.URLHomologacion_Value, ws.URLProduccion_Value));

            // With the values cleared, LoadParamLogin fills them again from the same keys.
            ws.URLHomologacion_Value = ws.URLProduccion_Value = null;
            ws.LoadParamLogin();
            Assert.Equal((arca.Server.UrlLoginCms, arca.Server.UrlServiceSoap), (ws.URLHomologacion_Value, ws.URLProduccion_Value));
        }

        [Fact]
        public void ChkPfx_ReadsTheCertificatesSubjectAndDates()
        {
            var pfx = new ChkPfx();
            // Checkeing reads the subject and dates from the file and sets IfChecking when that
            // works.
            pfx.Checkeing(ArcaFixture.CertificadoHomologacion);
            Assert.True(pfx.IfChecking);
            Assert.Equal(ArcaFixture.CertificadoHomologacion, pfx.CertificatePath);
            Assert.Equal(("Prueba", "CUIT " + ArcaFixture.Cuit), (pfx.NombreEntidad, pfx.CUIT));
            Assert.Equal((arca.Cert.NotBefore, arca.Cert.NotAfter), (pfx.ValidoDesde, pfx.ValidoHasta));
        }

        [Fact]
        public void FEDummy_TellsWhetherTheServiceIsUp()
        {
            // The shared manager reaches the server's service address.
            Assert.True(arca.Fe.FEDummy());

            // A certificate path with "Homologacion" takes the testing address and CUIT; nobody listens there.
            var homologacion = new ServiceManager("", ArcaFixture.CertificadoHomologacion);
            // The CUIT comes from the FactElectCuitHomologacion row, dashes kept. FEDummy answers
            // false rather than throwing when the address does not answer.
            Assert.Equal("30-71234567-1", homologacion.CUIT);
            Assert.False(homologacion.FEDummy());
        }

        [Fact]
        public void SolicitarCAE_AuthorisesFacturaBToAConsumidorFinalAndFacturaAWithTwoRates()
        {
            var fe = arca.Fe;
            var facturaB = Comprobante(fe, 6, "B", "CF", null, Iva21);
            // Two rates: 21% of 1000 = 210 and 10.5% of 500 = 52.5, so the total is 1762.5. The
            // buyer is identified by a CUIT written with dashes.
            var facturaA = Comprobante(fe, 1, "A", "RI", "30-71234567-1", ("IVA21", 5, 1000m, 210m), ("IVA105", 4, 500m, 52.5m), ("Grav21", 0, 0m, 1000m), ("Grav105", 0, 0m, 500m));
            foreach (var comprobante in new[] { facturaB, facturaA })
            {
                FECAEResultEnt resultado = fe.SolicitarCAE(comprobante);
                Assert.Empty(resultado.Errors);
                // The header's CUIT comes back as a number, so the fixture's string is parsed to
                // compare.
                Assert.Equal(("A", long.Parse(ArcaFixture.Cuit), 2), (resultado.FeCabResp.Resultado, resultado.FeCabResp.Cuit, resultado.FeCabResp.PtoVta));
                FECAEDetEnt detalle = Assert.Single(resultado.FeDetResp);
                Assert.Equal("A", detalle.Resultado);
                Assert.Matches("^[0-9]{14}$", detalle.CAE);
                // The expiry is a yyyyMMdd string. Fixed-width digits sort like dates, so an
                // ordinal comparison with today tells whether it lies ahead.
                Assert.True(string.CompareOrdinal(detalle.CAEFchVto, DateTime.Today.ToString("yyyyMMdd")) > 0);
            }
        }

        [Fact]
        public void SolicitarCAE_ANotaDeCreditoNamesItsInvoice_ARejectionCarriesTheErrors()
        {
            var fe = arca.Fe;
            // The invoice is authorised first so the note can name it. Its number is padded to
            // eight digits: Operacion 7 gives "B-0002-00000007".
            var factura = Comprobante(fe, 6, "B", "CF", null, Iva21);
            fe.SolicitarCAE(factura);
            var nota = Comprobante(fe, 8, "B", "CF", null, Iva21);
            nota.ComprobAsociados.Add(new ComprobanteEnt { DescFiscal = "6", NroComprobante = $"B-0002-{factura.Operacion:00000000}", FechaComprob = DateTime.Today });
            Assert.Equal("A", fe.SolicitarCAE(nota).FeCabResp.Resultado);

            // Numbered past the next one and naming an invoice never authorised.
            var rechazada = Comprobante(fe, 8, "B", "CF", null, Iva21);
            // Built after the note was authorised, so it starts at the next free number; the
            // increment skips one.
            rechazada.Operacion++;
            rechazada.ComprobAsociados.Add(new ComprobanteEnt { DescFiscal = "6", NroComprobante = "B-0002-99999999", FechaComprob = DateTime.Today });
            FECAEResultEnt resultado = fe.SolicitarCAE(rechazada);
            // On rejection the header and the detail both say "R", and the CAE is the empty string
            // rather than null.
            Assert.Equal(("R", "R", ""), (resultado.FeCabResp.Resultado, resultado.FeDetResp[0].Resultado, resultado.FeDetResp[0].CAE));
            // Both codes come back, in this order, and each has a message.
            Assert.Equal(new[] { 10016, 10040 }, resultado.Errors.Select(e => e.Code));
            Assert.All(resultado.Errors, e => Assert.NotEmpty(e.Message));
            Assert.Empty(resultado.Warnings);
        }

        [Fact]
        public void SolicitarCAE_AConsumidorFinalFromTheThresholdOnIsIdentified()
        {
            var fe = arca.Fe;
            // A consumidor final voucher with a document number and a total of 6050, above the
            // 5000 row. Querying it back shows the document type and number it was stored with,
            // the number parsed from its string.
            var grande = Comprobante(fe, 6, "B", "CF", "30111222", ("IVA21", 5, 5000m, 1050m), ("Grav21", 0, 0m, 5000m));
            Assert.Equal("A", fe.SolicitarCAE(grande).FeCabResp.Resultado);
            FEResultGetEnt consultado = fe.ConsultarComprobFE(6, grande.Operacion, 2).FEResultGet;
            Assert.Equal((86, 30111222L), (consultado.DocTipo, consultado.DocNro));
        }

        [Fact]
        public void Consultas_FollowTheVouchersAuthorised()
        {
            // A class C invoice without closing lines sends its subtotal as the net amount.
            var fe = arca.Fe;
            // No closing lines, so the helper's total is 0. The 300 set here is what the service
            // records as both net and total.
            var facturaC = Comprobante(fe, 11, "C", "CF", null);
            facturaC.Total = facturaC.Subtotal = 300m;
            FECAEDetEnt autorizado = fe.SolicitarCAE(facturaC).FeDetResp[0];
            Assert.Equal(facturaC.Operacion, fe.ConsultarUltNroComprobante(11, 2));

            FEResultGetEnt consultado = fe.ConsultarComprobFE(11, facturaC.Operacion, 2).FEResultGet;
            Assert.Equal((autorizado.CAE, autorizado.CAEFchVto, "A"), (consultado.CodAutorizacion, consultado.FchVto, consultado.Resultado));
            // The voucher date comes back as today's yyyyMMdd string.
            Assert.Equal((DateTime.Today.ToString("yyyyMMdd"), 300d, 300d, 99), (consultado.CbteFch, consultado.ImpNeto, consultado.ImpTotal, consultado.DocTipo));

            // The number after the last authorised one has no voucher. The result object is still
            // there, with a null code and a single error.
            FECompConsResultEnt ninguno = fe.ConsultarComprobFE(11, facturaC.Operacion + 1, 2);
            Assert.Null(ninguno.FEResultGet.CodAutorizacion);
            Assert.Equal(602, Assert.Single(ninguno.Errors).Code);
            Assert.Contains(fe.GetPuntosDeVenta(), p => p.Nro == 2 && p.Bloqueado == "N");
        }

        [Fact]
        public void ParameterTables_ComeFromTheService()
        {
            var fe = arca.Fe;
            // object.Equals compares the boxed values, so each key must have the literal's type:
            // an int for voucher types, a string for IVA rates.
            Assert.Contains(fe.GetTiposComprobantes(), t => Equals(t.Key, 6) && Equals(t.Value, "Factura B"));
            Assert.Contains(fe.GetTiposIVA(), t => Equals(t.Key, "5") && Equals(t.Value, "21%"));
            FECotizacionEnt cotizacion = fe.GetCotizacionMoneda("DOL", "20250102");
            Assert.Equal(("DOL", "20250102"), (cotizacion.MonId, cotizacion.FchCotiz));
            // Only the identifiers are checked exactly; the rate only has to be above 1.
            Assert.True(cotizacion.MonCotiz > 1);
            Assert.Equal(ArcaServer.CantMaxRegistros, fe.GetCantMaxRegistros());

            var condiciones = fe.CondicionIvaReceptor("A");
            Assert.Contains(condiciones, c => c.Id == 1 && c.Descripcion == "IVA Responsable Inscripto");
            Assert.All(condiciones, c => Assert.Contains("A", c.Clase_Comprobante));
            // A class the service does not know: its error message.
            Assert.Contains("clase", Assert.Throws<Exception>(() => fe.CondicionIvaReceptor("X")).Message);
        }
    }

    public class ConvertionManagerFExTests
    {
        [Fact]
        public void GetRequestFEx_FromJson()
        {
            // Every associated voucher and every item in the JSON is carried over, in order.
            // Numbers are narrowed to the request's short and long fields.
            Request request = Request.FromJson("""
                {"ClsFEXRequest": {"Id": 7, "Fecha_cbte": "20250102", "Cbte_Tipo": 19, "Punto_vta": 3, "Cbte_nro": 12, "Tipo_expo": 1, "Dst_cmp": 203,
                  "Cliente": "Importadora SA", "Cuit_pais_cliente": 50000000016, "Moneda_Id": "DOL", "Moneda_ctz": 1050.5, "Imp_total": 300.5, "Incoterms": "FOB",
                  "Cmps_asoc": {"Cmp_asoc": [{"Cbte_tipo": 19, "Cbte_punto_vta": 3, "Cbte_nro": 10}, {"Cbte_tipo": 20, "Cbte_punto_vta": 3, "Cbte_nro": 11}]},
                  "Items": {"Item": [{"Pro_codigo": "P1", "Pro_ds": "Vino", "Pro_qty": 2, "Pro_umed": 7, "Pro_precio_uni": 100.25, "Pro_total_item": 200.5},
                                     {"Pro_codigo": "P2", "Pro_ds": "Aceite", "Pro_qty": 1, "Pro_umed": 7, "Pro_precio_uni": 100, "Pro_total_item": 100}]}}}
                """);
            var fex = new ConvertionManagerFEx().GetRequestFEx(request);
            Assert.Equal((7L, (short)19, (short)3, 12L, "20250102"), (fex.Id, fex.Tipo_cbte, fex.Punto_vta, fex.Cbte_nro, fex.Fecha_cbte));
            Assert.Equal(("Importadora SA", 50000000016L, "DOL", 1050.5, 300.5, "FOB"), (fex.Cliente, fex.Cuit_pais_cliente, fex.Moneda_Id, fex.Moneda_ctz, fex.Imp_total, fex.Incoterms));
            Assert.Equal(new[] { (19, 3, 10L), (20, 3, 11L) }, fex.Cmps_asoc.Select(c => ((int)c.CBte_tipo, (int)c.Cbte_punto_vta, c.Cbte_nro)));
            Assert.Equal(new[] { ("P1", 2d, 100.25, 200.5), ("P2", 1d, 100d, 100d) }, fex.Items.Select(i => (i.Pro_codigo, i.Pro_qty, i.Pro_precio_uni, i.Pro_total_item)));
            // A null request gives null, not an exception.
            Assert.Null(new ConvertionManagerFEx().GetRequestFEx((Request)null));
        }

        [Fact]
        public void GetRequestFEx_FromComprobante()
        {
            // Secuencia becomes the Id, DescFiscal and PuntoVenta are parsed to shorts, NroImpos
            // to the client's long CUIT, and the date is written as yyyyMMdd.
            var comprobante = new ComprobanteEnt { Secuencia = 5, DescFiscal = "21", PuntoVenta = "3", CbteNro = 12, NroImpos = "50000000016", Cliente = "Importadora SA",
                FechaComprob = new DateTime(2025, 1, 2), Total = 1500.50m };
            comprobante.ComprobAsociados.Add(new ComprobanteEnt { CbteTipo = 19, PuntoVenta = "4", CbteNro = 9 });
            comprobante.ComprobAsociados.Add(new ComprobanteEnt { CbteTipo = 19, PuntoVenta = "4", CbteNro = 10 });
            var fex = new ConvertionManagerFEx().GetRequestFEx(comprobante, ArcaFixture.Cuit);
            Assert.Equal((5L, (short)21, (short)3, 12L, "20250102", 50000000016L), (fex.Id, fex.Tipo_cbte, fex.Punto_vta, fex.Cbte_nro, fex.Fecha_cbte, fex.Cuit_pais_cliente));
            // Currency, rate and destination are fixed at PES, 1 and 200; the decimal total
            // becomes a double.
            Assert.Equal(("PES", 1d, 1500.5, (short)200), (fex.Moneda_Id, fex.Moneda_ctz, fex.Imp_total, fex.Dst_cmp));
            // Only the first associated voucher goes; one generic item carries the total.
            var asociado = Assert.Single(fex.Cmps_asoc);
            Assert.Equal(((short)19, (short)4, 9L), (asociado.CBte_tipo, asociado.Cbte_punto_vta, asociado.Cbte_nro));
            var item = Assert.Single(fex.Items);
            // The single item has quantity 1, and both its unit price and its total are the
            // voucher total.
            Assert.Equal((1d, 1500.5, 1500.5), (item.Pro_qty, item.Pro_precio_uni, item.Pro_total_item));
        }
    }

    public class ConvertionManagerPadronAFIPTests
    {
        /// <summary>
        /// The general data every conversion test shares; each test adds only the regime it checks.
        /// </summary>
        static personaReturn Persona() => new personaReturn
        {
            metadata = new metadata { fechaHora = new DateTime(2025, 1, 2, 10, 0, 0), servidor = "padron01" },
            datosGenerales = new datosGenerales { idPersona = 30712345671, razonSocial = "COMERCIO SA", tipoPersona = "JURIDICA", estadoClave = "ACTIVO",
                domicilioFiscal = new domicilio { direccion = "AV MITRE 742", localidad = "ROSARIO", idProvincia = 12, codPostal = "2000" },
                dependencia = new dependencia { idDependencia = 111, descripcionDependencia = "AGENCIA ROSARIO" } }
        };

        [Fact]
        public void Convert_RegimenGeneralAndMonotributo()
        {
            personaReturn general = Persona();
            general.datosRegimenGeneral = new datosRegimenGeneral
            {
                actividad = new[] { new actividad { idActividad = 620100, descripcionActividad = "CONSULTORES EN INFORMATICA", nomenclador = 883, orden = 1, periodo = 201801 } },
                impuesto = new[] { new impuesto { idImpuesto = 30, descripcionImpuesto = "IVA" }, new impuesto { idImpuesto = 10, descripcionImpuesto = "GANANCIAS SOCIEDADES" } },
                regimen = new[] { new regimen { idRegimen = 7, idImpuesto = 30, tipoRegimen = "RETENCION" } }
            };
            // Only the regime that was filled in gets data. The other regime's lists are empty
            // rather than null, or Assert.Empty would throw.
            var r = new ConvertionManagerPadronAFIP().Convert(general).ContribuyenteConsultado;
            Assert.Equal(("padron01", 30712345671L, "COMERCIO SA"), (r.MetaData.ServidorProceso, r.DatosGenerales.IdPersona, r.DatosGenerales.RazonSocial));
            Assert.Equal(("AV MITRE 742", 12, "AGENCIA ROSARIO"), (r.DatosGenerales.DomicilioFiscal.Direccion, r.DatosGenerales.DomicilioFiscal.IdProvincia, r.DatosGenerales.DependenciaAFIP.Descripcion));
            // Activity id and period are carried over as longs.
            Assert.Equal((620100L, 201801L), (Assert.Single(r.RegimenGeneral.Actividades).IdActividad, r.RegimenGeneral.Actividades[0].Periodo));
            Assert.Equal(new[] { 30, 10 }, r.RegimenGeneral.Impuestos.Select(i => i.IdImpuesto));
            Assert.Equal((7, 30), (Assert.Single(r.RegimenGeneral.Regimenes).IdRegimen, r.RegimenGeneral.Regimenes[0].IdImpuesto));
            Assert.Empty(r.RegimenGeneral.Categorias);
            Assert.Empty(r.Monotributo.Categorias);

            personaReturn monotributo = Persona();
            monotributo.datosMonotributo = new datosMonotributo
            {
                actividadMonotributista = new actividad { idActividad = 477190, descripcionActividad = "VENTA AL POR MENOR", periodo = 202401 },
                categoriaMonotributo = new categoria { idCategoria = 3, descripcionCategoria = "C LOCACIONES DE SERVICIO", idImpuesto = 20, periodo = 202401 },
                componenteDeSociedad = new[] { new relacion { idPersonaAsociada = 20111222333, apellidoPersonaAsociada = "PEREZ", ffRelacion = new DateTime(2020, 3, 1) } }
            };
            // The single monotributo activity becomes a list of one. The relation date ffRelacion
            // becomes FechaInicioSociedad.
            r = new ConvertionManagerPadronAFIP().Convert(monotributo).ContribuyenteConsultado;
            Assert.Equal(477190L, Assert.Single(r.Monotributo.Actividades).IdActividad);
            Assert.Equal(("C LOCACIONES DE SERVICIO", 20), (Assert.Single(r.Monotributo.Categorias).Descripcion, r.Monotributo.Categorias[0].IdImpuesto));
            Assert.Equal(("PEREZ", new DateTime(2020, 3, 1)), (Assert.Single(r.Monotributo.ComponentesSociedad).ApellidoPersonaAsociada, r.Monotributo.ComponentesSociedad[0].FechaInicioSociedad));
            Assert.Empty(r.Monotributo.Impuestos);
            Assert.Empty(r.RegimenGeneral.Actividades);
        }

        [Fact]
        public void Convert_WithErrors()
        {
            // Only metadata and errors, with no general data at all.
            var persona = new personaReturn
            {
                metadata = new metadata { servidor = "padron01" },
                errorConstancia = new errorConstancia { idPersona = 20000000001, apellido = "GOMEZ", error = new[] { "La CUIT no registra datos", "Consulte en la dependencia" } },
                errorMonotributo = new errorMonotributo { mensaje = "Monotributo", error = new[] { "No adherido" } },
                errorRegimenGeneral = new errorRegimenGeneral { mensaje = "Regimen general", error = new[] { "Sin impuestos activos" } }
            };
            var r = new ConvertionManagerPadronAFIP().Convert(persona).ContribuyenteConsultado;
            Assert.Equal((20000000001L, "GOMEZ"), (r.ErrorEnConstancia.IdPersona, r.ErrorEnConstancia.Apellido));
            Assert.Equal(new[] { "La CUIT no registra datos", "Consulte en la dependencia" }, r.ErrorEnConstancia.Error);
            // Both regime errors share one place: the general regime's message, both lists.
            Assert.Equal("Regimen general", r.ErrorEnRegimen.Mensaje);
            // The monotributo error list comes first, then the general regime's.
            Assert.Equal(new[] { "No adherido", "Sin impuestos activos" }, r.ErrorEnRegimen.Error);
            // DatosGenerales exists even without general data in the input; its fields stay null.
            Assert.Null(r.DatosGenerales.RazonSocial);
        }
    }
}
