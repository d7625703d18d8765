// Stand-in for the tax authority's electronic invoicing service WSFEv1: the operations the invoicing
// code calls. It keeps the vouchers it authorises per CUIT, point of sale and voucher type, so that
// numbers, the last number and look-ups follow from the requests; its parameter tables are the
// ones it checks the requests against.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ArcaWebServices
{
    public partial class ArcaServer
    {
        private static readonly XNamespace fe = "http://ar.gov.afip.dif.FEV1/";

        /// <summary>
        /// Most vouchers one FECAESolicitar may carry (FECompTotXRequest).
        /// </summary>
        public const int CantMaxRegistros = 250;

        private static readonly (int Id, string Desc)[] TiposCbte =
        {
            (1, "Factura A"), (2, "Nota de Débito A"), (3, "Nota de Crédito A"), (6, "Factura B"), (7, "Nota de Débito B"),
            (8, "Nota de Crédito B"), (11, "Factura C"), (12, "Nota de Débito C"), (13, "Nota de Crédito C"), (51, "Factura M"),
            (201, "Factura de Crédito electrónica MiPyMEs (FCE) A"), (202, "Nota de Débito electrónica MiPyMEs (FCE) A"),
            (203, "Nota de Crédito electrónica MiPyMEs (FCE) A"), (206, "Factura de Crédito electrónica MiPyMEs (FCE) B"),
            (207, "Nota de Débito electrónica MiPyMEs (FCE) B"), (208, "Nota de Crédito electrónica MiPyMEs (FCE) B"),
            (211, "Factura de Crédito electrónica MiPyMEs (FCE) C"), (212, "Nota de Débito electrónica MiPyMEs (FCE) C"),
            (213, "Nota de Crédito electrónica MiPyMEs (FCE) C")
        };
        private static readonly (int Id, string Desc)[] TiposConcepto = { (1, "Productos"), (2, "Servicios"), (3, "Productos y Servicios") };
        private static readonly (int Id, string Desc)[] TiposDoc = { (80, "CUIT"), (86, "CUIL"), (87, "CDI"), (94, "Pasaporte"), (96, "DNI"), (99, "Doc. (Otro)") };
        private static readonly (string Id, string Desc)[] TiposIva = { ("3", "0%"), ("4", "10.5%"), ("5", "21%"), ("6", "27%"), ("8", "5%"), ("9", "2.5%") };
        /// <summary>
        /// These tables are short fixed lists. The real WSFEv1 parameter tables hold many more
        /// currencies, document types and other entries.
        /// </summary>
        private static readonly (string Id, string Desc)[] TiposMonedas = { ("PES", "Pesos Argentinos"), ("DOL", "Dólar Estadounidense"), ("060", "Euro") };
        private static readonly (string Id, string Desc)[] TiposOpcional = { ("2101", "CBU del emisor"), ("2102", "Alias del emisor"), ("22", "Anulación"), ("27", "Transferencia") };
        private static readonly (int Id, string Desc)[] TiposTributos = { (1, "Impuestos nacionales"), (2, "Impuestos provinciales"), (3, "Impuestos municipales"), (4, "Impuestos Internos"), (99, "Otro") };
        /// <summary>
        /// The rates are fixed and ignore FchCotiz. The real FEParamGetCotizacion answers the
        /// official rate for the currency on the requested day.
        /// </summary>
        private static readonly Dictionary<string, double> Cotizaciones = new Dictionary<string, double> { ["PES"] = 1, ["DOL"] = 1050.5, ["060"] = 1130.25 };

        /// <summary>
        /// Receiver's VAT conditions and the voucher classes each may receive.
        /// </summary>
        private static readonly (int Id, string Desc, string Clases)[] CondicionesIva =
        {
            (1, "IVA Responsable Inscripto", "A/M/C"), (4, "IVA Sujeto Exento", "B/C"), (5, "Consumidor Final", "B/C"),
            (6, "Responsable Monotributo", "A/M/C"), (7, "Sujeto No Categorizado", "B/C"), (8, "Proveedor del Exterior", "B/C"),
            (9, "Cliente del Exterior", "B/C"), (10, "IVA Liberado - Ley N° 19.640", "B/C"), (13, "Monotributista Social", "A/M/C"),
            (15, "IVA No Alcanzado", "B/C"), (16, "Monotributo Trabajador Independiente Promovido", "A/M/C")
        };

        private static readonly Dictionary<int, string> Mensajes = new Dictionary<int, string>
        {
            [602] = "No existen datos en nuestros registros para los parametros ingresados.",
            [10001] = "CantReg debe ser igual a la cantidad de comprobantes informados en FeDetReq.",
            [10002] = "CantReg supera la cantidad maxima de registros por pedido.",
            [10007] = "CbteTipo no es un tipo de comprobante valido.",
            [10013] = "Los comprobantes clase A deben identificar al receptor con CUIT (DocTipo 80).",
            [10015] = "DocNro debe informarse cuando DocTipo no es 99.",
            [10016] = "El numero del comprobante no es el proximo a autorizar.",
            [10017] = "CbteFch debe tener el formato yyyyMMdd.",
            [10018] = "ImpIVA debe ser igual a la suma de los importes de las alicuotas (Iva).",
            [10019] = "El Id de una alicuota de IVA no es valido.",
            [10040] = "Las notas de debito y credito deben asociar un comprobante autorizado (CbtesAsoc).",
            [10048] = "ImpTotal debe ser igual a la suma de ImpTotConc + ImpNeto + ImpOpEx + ImpTrib + ImpIVA.",
            [10242] = "La clase de comprobante no es valida.",
            [10243] = "CondicionIVAReceptorId no corresponde a la clase del comprobante."
        };

        private class Comprobante
        {
            public XElement Detalle;
            public string CAE, CAEFchVto, FchProceso;
        }

        private readonly Dictionary<(string Cuit, int PtoVta, int CbteTipo), SortedDictionary<long, Comprobante>> autorizados =
            new Dictionary<(string, int, int), SortedDictionary<long, Comprobante>>();
        /// <summary>
        /// CAEs here are consecutive numbers counted up from this start value. The real service
        /// issues its own authorisation codes.
        /// </summary>
        private long ultimoCAE = 75000000000000;

        /// <summary>
        /// Runs a WSFEv1 operation: every one but FEDummy needs valid credentials. The answer is
        /// {Operation}Response holding {Operation}Result.
        /// </summary>
        private XElement Wsfev1(XElement operation)
        {
            string name = operation.Name.LocalName;
            string cuit = Valor(Hijo(operation, "Auth"), "Cuit");
            string error = name == "FEDummy" ? null : AuthError(Hijo(operation, "Auth"));
            object resultado;
            if (error != null)
            {
                resultado = Errores(600, error);
            }
            else
            {
                switch (name)
                {
                    case "FEDummy": resultado = new[] { F("AppServer", "OK"), F("DbServer", "OK"), F("AuthServer", "OK") }; break;
                    case "FECAESolicitar": resultado = Solicitar(cuit, Hijo(operation, "FeCAEReq")); break;
                    case "FECompUltimoAutorizado":
                        int ptoVta = Entero(operation, "PtoVta"), cbteTipo = Entero(operation, "CbteTipo");
                        resultado = new[] { F("PtoVta", ptoVta), F("CbteTipo", cbteTipo), F("CbteNro", Comprobantes(cuit, ptoVta, cbteTipo).Keys.LastOrDefault()) };
                        break;
                    case "FECompConsultar": resultado = Consultar(cuit, Hijo(operation, "FeCompConsReq")); break;
                    case "FECompTotXRequest": resultado = F("RegXReq", CantMaxRegistros); break;
                    case "FEParamGetTiposCbte": resultado = Tabla("CbteTipo", TiposCbte); break;
                    case "FEParamGetTiposConcepto": resultado = Tabla("ConceptoTipo", TiposConcepto); break;
                    case "FEParamGetTiposDoc": resultado = Tabla("DocTipo", TiposDoc); break;
                    case "FEParamGetTiposIva": resultado = Tabla("IvaTipo", TiposIva); break;
                    case "FEParamGetTiposMonedas": resultado = Tabla("Moneda", TiposMonedas); break;
                    case "FEParamGetTiposOpcional": resultado = Tabla("OpcionalTipo", TiposOpcional); break;
                    case "FEParamGetTiposTributos": resultado = Tabla("TributoTipo", TiposTributos); break;
                    // The points of sale are taken only from vouchers authorised by this stub, not
                    // from the points registered for the CUIT as in the real service. A CUIT with
                    // nothing authorised here gets an empty ResultGet.
                    case "FEParamGetPtosVenta":
                        // The points of sale this CUIT has authorised vouchers from.
                        resultado = F("ResultGet", autorizados.Where(a => a.Key.Cuit == cuit && a.Value.Count > 0).Select(a => a.Key.PtoVta).Distinct().OrderBy(p => p)
                            .Select(p => F("PtoVenta", F("Nro", p), F("EmisionTipo", "CAE"), F("Bloqueado", "N"), F("FchBaja", "NULL"))));
                        break;
                    case "FEParamGetCotizacion":
                        string monId = Valor(operation, "MonId"), fchCotiz = Valor(operation, "FchCotiz");
                        bool conocida = Cotizaciones.TryGetValue(monId ?? "", out double cotizacion);
                        resultado = new[] { F("ResultGet", F("MonId", monId), F("MonCotiz", cotizacion), F("FchCotiz", string.IsNullOrEmpty(fchCotiz) ? DateTime.Today.ToString("yyyyMMdd") : fchCotiz)),
                            conocida ? null : Errores(602, Mensajes[602]) };
                        break;
                    case "FEParamGetCondicionIvaReceptor":
                        string clase = Valor(operation, "ClaseCmp");
                        var condiciones = CondicionesIva.Where(c => string.IsNullOrEmpty(clase) || c.Clases.Split('/').Contains(clase)).ToList();
                        resultado = condiciones.Count == 0 ? Errores(10242, Mensajes[10242]) :
                            F("ResultGet", condiciones.Select(c => F("CondicionIvaReceptor", F("Id", c.Id), F("Desc", c.Desc), F("Cmp_Clase", c.Clases))));
                        break;
                    default: throw new Exception("Operacion no disponible: " + name);
                }
            }
            return F(name + "Response", F(name + "Result", resultado));
        }

        /// <summary>
        /// FECAESolicitar: the header must name a known voucher type and count the details sent;
        /// each detail is authorised (CAE, due ten days after the voucher date) or rejected with
        /// its observations. Numbers follow the last one authorised.
        /// </summary>
        private object[] Solicitar(string cuit, XElement request)
        {
            XElement cab = Hijo(request, "FeCabReq");
            int ptoVta = Entero(cab, "PtoVta"), cbteTipo = Entero(cab, "CbteTipo"), cantReg = Entero(cab, "CantReg");
            List<XElement> detalles = Hijo(request, "FeDetReq")?.Elements().ToList() ?? new List<XElement>();
            string fchProceso = DateTime.Now.ToString("yyyyMMddHHmmss");
            object[] cabecera = { F("Cuit", cuit), F("PtoVta", ptoVta), F("CbteTipo", cbteTipo), F("FchProceso", fchProceso), F("CantReg", cantReg) };

            int error = !TiposCbte.Any(t => t.Id == cbteTipo) ? 10007 : cantReg != detalles.Count ? 10001 : cantReg > CantMaxRegistros ? 10002 : 0;
            if (error != 0)
            {
                // Reproceso is always N here. Resending an already authorised number gets
                // observation 10016 from this stub, whereas the real service answers the existing
                // CAE with Reproceso S.
                return new object[] { F("FeCabResp", cabecera, F("Resultado", "R"), F("Reproceso", "N")), Errores(error, Mensajes[error]) };
            }

            SortedDictionary<long, Comprobante> comprobantes = Comprobantes(cuit, ptoVta, cbteTipo);
            var respuestas = new List<XElement>();
            foreach (XElement detalle in detalles)
            {
                List<int> observaciones = Observaciones(cuit, cbteTipo, detalle, comprobantes.Keys.LastOrDefault()).ToList();
                var respuesta = F("FECAEDetResponse", new[] { "Concepto", "DocTipo", "DocNro", "CbteDesde", "CbteHasta", "CbteFch" }.Select(n => F(n, Valor(detalle, n))));
                if (observaciones.Count == 0)
                {
                    var comprobante = new Comprobante
                    {
                        Detalle = detalle,
                        CAE = (++ultimoCAE).ToString(),
                        CAEFchVto = DateTime.ParseExact(Valor(detalle, "CbteFch"), "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(10).ToString("yyyyMMdd"),
                        FchProceso = fchProceso
                    };
                    comprobantes[Largo(detalle, "CbteDesde")] = comprobante;
                    respuesta.Add(F("Resultado", "A"), F("CAE", comprobante.CAE), F("CAEFchVto", comprobante.CAEFchVto));
                }
                else
                {
                    respuesta.Add(F("Resultado", "R"), F("Observaciones", observaciones.Select(o => F("Obs", F("Code", o), F("Msg", Mensajes[o])))), F("CAE", ""), F("CAEFchVto", ""));
                }
                respuestas.Add(respuesta);
            }
            int aprobados = respuestas.Count(r => Valor(r, "Resultado") == "A");
            string resultado = aprobados == respuestas.Count ? "A" : aprobados == 0 ? "R" : "P";
            return new object[] { F("FeCabResp", cabecera, F("Resultado", resultado), F("Reproceso", "N")), F("FeDetResp", respuestas) };
        }

        /// <summary>
        /// Codes of what is wrong with one detail of FECAESolicitar; none when it may be authorised.
        /// </summary>
        private IEnumerable<int> Observaciones(string cuit, int cbteTipo, XElement detalle, long ultimo)
        {
            // Only the handful of checks below run, while the real service validates many more
            // fields. A detail authorised here may still be rejected there.
            string descripcion = TiposCbte.First(t => t.Id == cbteTipo).Desc;
            string clase = descripcion.Substring(descripcion.Length - 1);
            long desde = Largo(detalle, "CbteDesde");
            // Each detail must carry a single number (CbteHasta equal to CbteDesde). The real
            // WSFEv1 also accepts ranges for some class B vouchers.
            if (desde != ultimo + 1 || Largo(detalle, "CbteHasta") != desde) yield return 10016;
            if (!DateTime.TryParseExact(Valor(detalle, "CbteFch"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _)) yield return 10017;
            if (clase == "A" && Entero(detalle, "DocTipo") != 80) yield return 10013;
            if (Entero(detalle, "DocTipo") != 99 && Largo(detalle, "DocNro") <= 0) yield return 10015;
            if (!CondicionesIva.Any(c => c.Id == Entero(detalle, "CondicionIVAReceptorId") && c.Clases.Split('/').Contains(clase))) yield return 10243;

            List<XElement> alicuotas = Hijo(detalle, "Iva")?.Elements().ToList() ?? new List<XElement>();
            if (alicuotas.Any(a => !TiposIva.Any(t => t.Id == Valor(a, "Id")))) yield return 10019;
            if (Math.Round(alicuotas.Sum(a => Doble(a, "Importe")) - Doble(detalle, "ImpIVA"), 2) != 0) yield return 10018;
            if (Math.Round(Doble(detalle, "ImpTotConc") + Doble(detalle, "ImpNeto") + Doble(detalle, "ImpOpEx") + Doble(detalle, "ImpTrib")
                + Doble(detalle, "ImpIVA") - Doble(detalle, "ImpTotal"), 2) != 0) yield return 10048;

            // A note must name a voucher authorised here; remitos (91) and other documents are not looked up.
            if (descripcion.StartsWith("Nota") && !(Hijo(detalle, "CbtesAsoc")?.Elements().Any(a => TiposCbte.Any(t => t.Id == Entero(a, "Tipo"))
                && Comprobantes(string.IsNullOrEmpty(Valor(a, "Cuit")) ? cuit : Valor(a, "Cuit"), Entero(a, "PtoVta"), Entero(a, "Tipo")).ContainsKey(Largo(a, "Nro"))) ?? false))
                yield return 10040;
        }

        /// <summary>
        /// FECompConsultar: the voucher as it was authorised, with its CAE and due date.
        /// </summary>
        private object Consultar(string cuit, XElement request)
        {
            int ptoVta = Entero(request, "PtoVta"), cbteTipo = Entero(request, "CbteTipo");
            if (!Comprobantes(cuit, ptoVta, cbteTipo).TryGetValue(Largo(request, "CbteNro"), out Comprobante comprobante))
            {
                return Errores(602, Mensajes[602]);
            }
            return F("ResultGet", comprobante.Detalle.Elements().Where(e => !e.HasElements).Select(e => F(e.Name.LocalName, e.Value)),
                F("Resultado", "A"), F("CodAutorizacion", comprobante.CAE), F("EmisionTipo", "CAE"), F("FchVto", comprobante.CAEFchVto),
                F("FchProceso", comprobante.FchProceso), F("PtoVta", ptoVta), F("CbteTipo", cbteTipo));
        }

        private SortedDictionary<long, Comprobante> Comprobantes(string cuit, int ptoVta, int cbteTipo)
        {
            if (!autorizados.TryGetValue((cuit, ptoVta, cbteTipo), out SortedDictionary<long, Comprobante> comprobantes))
            {
                autorizados[(cuit, ptoVta, cbteTipo)] = comprobantes = new SortedDictionary<long, Comprobante>();
            }
            return comprobantes;
        }

        private static XElement Tabla<T>(string item, IEnumerable<(T Id, string Desc)> filas)
        {
            return F("ResultGet", filas.Select(f => F(item, F("Id", f.Id), F("Desc", f.Desc))));
        }

        private static XElement Errores(int code, string msg)
        {
            return F("Errors", F("Err", F("Code", code), F("Msg", msg)));
        }

        private static XElement F(string name, params object[] content)
        {
            return new XElement(fe + name, content);
        }

        private static int Entero(XElement element, string name) => int.Parse(Valor(element, name) ?? "0", CultureInfo.InvariantCulture);
        private static long Largo(XElement element, string name) => long.Parse(Valor(element, name) ?? "0", CultureInfo.InvariantCulture);
        private static double Doble(XElement element, string name) => XmlConvert.ToDouble(Valor(element, name) ?? "0");
    }
}
