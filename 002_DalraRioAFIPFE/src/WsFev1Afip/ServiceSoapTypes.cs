/*
 * Declares the classes that XmlSerializer maps to and from the bodies of the WSFEv1 SOAP
 * operations. There are three kinds: credentials in FEAuthRequest, an authorization request made
 * of a header plus an array of detail entries, and replies that pair result data with Err and Evt
 * arrays. Most catalog replies carry only a ResultGet array, but FECotizacionResponse's ResultGet
 * is a single Cotizacion. FECompConsResponse repeats FECAEDetRequest's fields from Concepto to
 * MonCotiz and adds the authorization results, so a queried voucher can be set beside the one
 * sent.
 */
namespace DalraRio.AFIP.FE.WsFev1Afip {

    // Data types of the WSFEv1 messages, with the members the code reads or fills. Each element
    // is named as its member and lies in the service's namespace; arrays hold one element per
    // item, named as the item's type.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEAuthRequest {
        /// <summary>
        /// Token and Sign travel as plain strings; a null one is left out of the message rather
        /// than sent empty, since XmlSerializer omits null elements by default.
        /// </summary>
        public string Token { get; set; }
        public string Sign { get; set; }
        /// <summary>
        /// Cuit is a long here but a string in CbteAsoc, so the same number is written here without
        /// any leading zeros and there exactly as given.
        /// </summary>
        public long Cuit { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAERequest {
        /// <summary>
        /// FeCabReq and FeDetReq are independent members: nothing in these types ties CantReg to
        /// the length of FeDetReq, so any agreement between them is up to the code that fills them.
        /// </summary>
        public FECAECabRequest FeCabReq { get; set; }
        public FECAEDetRequest[] FeDetReq { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAECabRequest {
        public int CantReg { get; set; }
        public int PtoVta { get; set; }
        public int CbteTipo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEDetRequest {
        public int Concepto { get; set; }
        public int DocTipo { get; set; }
        public long DocNro { get; set; }
        /// <summary>
        /// CbteDesde and CbteHasta are longs, so any voucher number held in an int fits into them
        /// without a cast.
        /// </summary>
        public long CbteDesde { get; set; }
        public long CbteHasta { get; set; }
        /// <summary>
        /// Dates in this type are strings, so XmlSerializer sends whatever text they hold and
        /// checks no format.
        /// </summary>
        public string CbteFch { get; set; }
        /// <summary>
        /// The amounts are doubles, which XmlSerializer writes in invariant culture, with a dot as
        /// decimal separator, whatever the culture of the machine. Being value types, they are
        /// always emitted, so an amount left unset goes out as 0.
        /// </summary>
        public double ImpTotal { get; set; }
        public double ImpTotConc { get; set; }
        public double ImpNeto { get; set; }
        public double ImpOpEx { get; set; }
        public double ImpTrib { get; set; }
        public double ImpIVA { get; set; }
        public string FchServDesde { get; set; }
        public string FchServHasta { get; set; }
        public string FchVtoPago { get; set; }
        public string MonId { get; set; }
        public double MonCotiz { get; set; }
        /// <summary>
        /// CondicionIVAReceptorId is an int, the same type as CondicionIvaReceptor.Id, and like the
        /// other value-type members it is written even when left at 0.
        /// </summary>
        public int CondicionIVAReceptorId { get; set; }
        /// <summary>
        /// A null array is left out of the message, while an empty array is written as an empty
        /// element; the two do not produce the same XML.
        /// </summary>
        public CbteAsoc[] CbtesAsoc { get; set; }
        public Tributo[] Tributos { get; set; }
        /// <summary>
        /// Iva holds AlicIva entries whose Id is an int, while IvaTipo.Id is a string, so an id
        /// taken from the IVA catalog has to be parsed before it fills an AlicIva.
        /// </summary>
        public AlicIva[] Iva { get; set; }
        public Opcional[] Opcionales { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class CbteAsoc {
        public int Tipo { get; set; }
        public int PtoVta { get; set; }
        public long Nro { get; set; }
        public string Cuit { get; set; }
        public string CbteFch { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Tributo {
        /// <summary>
        /// Id is a short, the same type as TributoTipo.Id, so catalog ids copy over without
        /// conversion.
        /// </summary>
        public short Id { get; set; }
        public string Desc { get; set; }
        public double BaseImp { get; set; }
        public double Alic { get; set; }
        public double Importe { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class AlicIva {
        public int Id { get; set; }
        public double BaseImp { get; set; }
        public double Importe { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Opcional {
        public string Id { get; set; }
        public string Valor { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEResponse {
        public FECAECabResponse FeCabResp { get; set; }
        public FECAEDetResponse[] FeDetResp { get; set; }
        /// <summary>
        /// Events and Errors stay null when the reply has no such element, so readers test for null
        /// before looping over them.
        /// </summary>
        public Evt[] Events { get; set; }
        public Err[] Errors { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAECabResponse {
        public long Cuit { get; set; }
        public int PtoVta { get; set; }
        public int CbteTipo { get; set; }
        public string FchProceso { get; set; }
        public int CantReg { get; set; }
        /// <summary>
        /// FECAECabResponse and each FECAEDetResponse both hold a Resultado string, so a reply has
        /// one result for the header and one for each detail entry.
        /// </summary>
        public string Resultado { get; set; }
        public string Reproceso { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEDetResponse {
        public string Resultado { get; set; }
        public Obs[] Observaciones { get; set; }
        /// <summary>
        /// CAE and CAEFchVto are strings, so the expiry date comes back as text that the reader has
        /// to parse itself.
        /// </summary>
        public string CAE { get; set; }
        public string CAEFchVto { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Obs {
        public int Code { get; set; }
        public string Msg { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Evt {
        public int Code { get; set; }
        public string Msg { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Err {
        public int Code { get; set; }
        public string Msg { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompConsultaReq {
        public int CbteTipo { get; set; }
        public long CbteNro { get; set; }
        public int PtoVta { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompConsultaResponse {
        /// <summary>
        /// ResultGet is a single entry, not an array, because FECompConsultaReq names one voucher
        /// by type, number and point of sale.
        /// </summary>
        public FECompConsResponse ResultGet { get; set; }
        public Err[] Errors { get; set; }
        public Evt[] Events { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompConsResponse {
        public int Concepto { get; set; }
        public int DocTipo { get; set; }
        public long DocNro { get; set; }
        public long CbteDesde { get; set; }
        public long CbteHasta { get; set; }
        public string CbteFch { get; set; }
        public double ImpTotal { get; set; }
        public double ImpTotConc { get; set; }
        public double ImpNeto { get; set; }
        public double ImpOpEx { get; set; }
        public double ImpTrib { get; set; }
        public double ImpIVA { get; set; }
        public string FchServDesde { get; set; }
        public string FchServHasta { get; set; }
        public string FchVtoPago { get; set; }
        public string MonId { get; set; }
        public double MonCotiz { get; set; }
        public string Resultado { get; set; }
        public string CodAutorizacion { get; set; }
        public string EmisionTipo { get; set; }
        public string FchVto { get; set; }
        public string FchProceso { get; set; }
        public int PtoVta { get; set; }
        public int CbteTipo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FERecuperaLastCbteResponse {
        public int PtoVta { get; set; }
        public int CbteTipo { get; set; }
        /// <summary>
        /// CbteNro is an int here, while FECompConsultaReq.CbteNro and the CbteDesde and CbteHasta
        /// fields are longs; the int widens into them implicitly.
        /// </summary>
        public int CbteNro { get; set; }
        public Err[] Errors { get; set; }
        public Evt[] Events { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class DummyResponse {
        /// <summary>
        /// DummyResponse carries only three status strings and, unlike most replies here, no Errors
        /// or Events array.
        /// </summary>
        public string AppServer { get; set; }
        public string DbServer { get; set; }
        public string AuthServer { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FERegXReqResponse {
        public int RegXReq { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class CbteTipoResponse {
        public CbteTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class CbteTipo {
        public int Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class ConceptoTipoResponse {
        public ConceptoTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class ConceptoTipo {
        public int Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class DocTipoResponse {
        public DocTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class DocTipo {
        public int Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class IvaTipoResponse {
        public IvaTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class IvaTipo {
        /// <summary>
        /// Id is text in IvaTipo, Moneda and OpcionalTipo. It is an int in CbteTipo, ConceptoTipo,
        /// DocTipo and CondicionIvaReceptor, and a short in TributoTipo.
        /// </summary>
        public string Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class MonedaResponse {
        public Moneda[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Moneda {
        public string Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class OpcionalTipoResponse {
        public OpcionalTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class OpcionalTipo {
        public string Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FETributoResponse {
        public TributoTipo[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class TributoTipo {
        public short Id { get; set; }
        public string Desc { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEPtoVentaResponse {
        public PtoVenta[] ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class PtoVenta {
        /// <summary>
        /// PtoVenta has no Desc. Its Nro is an int, the same type that FECAECabRequest.PtoVta
        /// takes.
        /// </summary>
        public int Nro { get; set; }
        public string EmisionTipo { get; set; }
        public string Bloqueado { get; set; }
        public string FchBaja { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECotizacionResponse {
        public Cotizacion ResultGet { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class Cotizacion {
        public string MonId { get; set; }
        /// <summary>
        /// A reply holds the rate of one currency only, and MonCotiz is a double, as is the
        /// MonCotiz that FECAEDetRequest sends.
        /// </summary>
        public double MonCotiz { get; set; }
        public string FchCotiz { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class CondicionIvaReceptorResponse {
        public CondicionIvaReceptor[] ResultGet { get; set; }
        /// <summary>
        /// Unlike the other catalog replies, this one carries an Errors array beside ResultGet.
        /// </summary>
        public Err[] Errors { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class CondicionIvaReceptor {
        public int Id { get; set; }
        public string Desc { get; set; }
        public string Cmp_Clase { get; set; }
    }

    // Named only in operations the code does not call.
    public class FECAEARequest { }
    public class FECAEAResponse { }
    public class FECAEAGetResponse { }
    public class FECAEASinMovConsResponse { }
    public class FECAEASinMovResponse { }
    public class FEPaisResponse { }
    public class FEActividadesResponse { }
}
