/*
 * Binds each invoicing operation to a WCF call built from plain serializable classes. A caller
 * fills the operation's body class with an Auth block and that operation's own fields, wraps it in
 * the matching request message class and calls the interface method. WCF writes the body with
 * XmlSerializer under the operation's action, then reads the reply into the response message
 * class, whose body exposes the result. Each message class fixes the outer element's name and
 * namespace, and its body class supplies the children in field order. No state is kept between
 * calls, and every request body except FEDummy's carries its own Auth.
 */
namespace DalraRio.AFIP.FE.WsFev1Afip {

    /// <summary>
    /// Contract of the electronic invoicing service (WSFEv1). Every operation sends its parameters
    /// inside an element named as the operation and gets back {Operation}Response holding
    /// {Operation}Result, all in the service's namespace.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gov.afip.dif.FEV1/", ConfigurationName="WsFev1Afip.ServiceSoap")]
    public interface ServiceSoap {

        /// <summary>
        /// The action is the service namespace plus the operation name and is sent as the request's
        /// SOAP action; ReplyAction="*" lets WCF accept the reply whatever action it carries.
        /// XmlSerializerFormat makes WCF use XmlSerializer instead of DataContractSerializer for
        /// these messages, and SupportFaults=true uses the same serializer for SOAP faults. Every
        /// operation below repeats these three parts, so a new operation needs all of them to
        /// behave the same way.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAESolicitar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAESolicitarResponse FECAESolicitar(FECAESolicitarRequest request);

        /// <summary>
        /// Takes Auth alone and returns FERegXReqResponse; there are no other inputs to set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECompTotXRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECompTotXRequestResponse FECompTotXRequest(FECompTotXRequestRequest request);

        /// <summary>
        /// This is the only operation whose request body has no fields, so it is the one call that
        /// can be made without building an Auth block.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEDummy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEDummyResponse FEDummy(FEDummyRequest request);

        /// <summary>
        /// Takes PtoVta and CbteTipo as ints alongside Auth. Both are value types, so they are sent
        /// even when left at 0.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECompUltimoAutorizado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECompUltimoAutorizadoResponse FECompUltimoAutorizado(FECompUltimoAutorizadoRequest request);

        /// <summary>
        /// Query details travel in a single FECompConsultaReq object rather than as loose fields on
        /// the body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECompConsultar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECompConsultarResponse FECompConsultar(FECompConsultarRequest request);

        /// <summary>
        /// Sends a FECAEARequest object under the field name FeCAEARegInfReq and returns
        /// FECAEAResponse, a type no other operation in this contract returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAEARegInformativo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAEARegInformativoResponse FECAEARegInformativo(FECAEARegInformativoRequest request);

        /// <summary>
        /// FECAEASolicitar and FECAEAConsultar send the same Periodo and Orden fields and read the
        /// same FECAEAGetResponse type. Each still has its own message and body classes, so the
        /// outer element carries its own operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAEASolicitar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAEASolicitarResponse FECAEASolicitar(FECAEASolicitarRequest request);

        /// <summary>
        /// The two CAEASinMovimiento operations take the same CAEA and PtoVta values but declare
        /// them in opposite orders and return different result types, so their classes cannot stand
        /// in for each other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAEASinMovimientoConsultar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAEASinMovimientoConsultarResponse FECAEASinMovimientoConsultar(FECAEASinMovimientoConsultarRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAEASinMovimientoInformar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAEASinMovimientoInformarResponse FECAEASinMovimientoInformar(FECAEASinMovimientoInformarRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAEAConsultar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FECAEAConsultarResponse FECAEAConsultar(FECAEAConsultarRequest request);

        /// <summary>
        /// Takes two strings, MonId and FchCotiz, besides Auth, and returns FECotizacionResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetCotizacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetCotizacionResponse FEParamGetCotizacion(FEParamGetCotizacionRequest request);

        /// <summary>
        /// The lookups from here through FEParamGetTiposConcepto take Auth alone and differ only in
        /// action and result type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposTributos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposTributosResponse FEParamGetTiposTributos(FEParamGetTiposTributosRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposMonedas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposMonedasResponse FEParamGetTiposMonedas(FEParamGetTiposMonedasRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposIva", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposIvaResponse FEParamGetTiposIva(FEParamGetTiposIvaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposOpcional", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposOpcionalResponse FEParamGetTiposOpcional(FEParamGetTiposOpcionalRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposConcepto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposConceptoResponse FEParamGetTiposConcepto(FEParamGetTiposConceptoRequest request);

        /// <summary>
        /// From here to the end of the contract, every lookup except FEParamGetCondicionIvaReceptor
        /// takes Auth alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetPtosVenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetPtosVentaResponse FEParamGetPtosVenta(FEParamGetPtosVentaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposCbte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposCbteResponse FEParamGetTiposCbte(FEParamGetTiposCbteRequest request);

        /// <summary>
        /// Besides FEParamGetCotizacion, this is the only lookup whose body carries a field beyond
        /// Auth, a ClaseCmp string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetCondicionIvaReceptor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetCondicionIvaReceptorResponse FEParamGetCondicionIvaReceptor(FEParamGetCondicionIvaReceptorRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposDoc", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposDocResponse FEParamGetTiposDoc(FEParamGetTiposDocRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposPaises", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetTiposPaisesResponse FEParamGetTiposPaises(FEParamGetTiposPaisesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetActividades", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEParamGetActividadesResponse FEParamGetActividades(FEParamGetActividadesRequest request);
    }

    /// <summary>
    /// IsWrapped=false stops WCF from adding a wrapper element of its own. The one body member
    /// below, named FECAESolicitar in the service namespace, therefore becomes the outermost
    /// element of the SOAP body. Renaming it or changing its namespace changes what goes on the
    /// wire, and every message class below follows this same shape.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAESolicitarRequest {
        /// <summary>
        /// Order=0 puts this member first, and as the single body member it also makes up the whole
        /// body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAESolicitar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAESolicitarRequestBody Body;
    }

    /// <summary>
    /// AnonymousType=true keeps the class name out of the XML, so only the field names appear as
    /// child elements, each in the namespace set here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAESolicitarRequestBody {
        /// <summary>
        /// XmlSerializer writes Auth before FeCAEReq because fields are emitted in declaration
        /// order. A field left null is left out: with Auth set and FeCAEReq null, only the Auth
        /// element is sent inside FECAESolicitar.
        /// </summary>
        public FEAuthRequest Auth;
        public FECAERequest FeCAEReq;
    }

    /// <summary>
    /// Reading works the other way round: WCF looks for a FECAESolicitarResponse element in the
    /// service namespace and reads its content into Body.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAESolicitarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAESolicitarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAESolicitarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAESolicitarResponseBody {
        /// <summary>
        /// The field name must equal the result element's name. XmlSerializer skips elements it
        /// cannot match, which would leave this field null without any error.
        /// </summary>
        public FECAEResponse FECAESolicitarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompTotXRequestRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompTotXRequest", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompTotXRequestRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompTotXRequestRequestBody {
        /// <summary>
        /// Carries Auth alone, so nothing but the Auth block is sent inside FECompTotXRequest.
        /// </summary>
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompTotXRequestResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompTotXRequestResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompTotXRequestResponseBody Body;
    }

    /// <summary>
    /// Each response body class holds a single field, the result, so the only thing that must match
    /// the reply is that field's name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompTotXRequestResponseBody {
        public FERegXReqResponse FECompTotXRequestResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEDummyRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEDummy", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEDummyRequestBody Body;
    }

    /// <summary>
    /// With no fields, the body goes out as an empty FEDummy element in the service namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEDummyRequestBody { }

    /// <summary>
    /// FEDummy's response has the same shape as every other response, even though its request body
    /// is empty.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEDummyResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEDummyResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEDummyResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEDummyResponseBody {
        /// <summary>
        /// Read from FEDummyResult; if the reply lacks that element, this field stays null.
        /// </summary>
        public DummyResponse FEDummyResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompUltimoAutorizadoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompUltimoAutorizado", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompUltimoAutorizadoRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompUltimoAutorizadoRequestBody {
        /// <summary>
        /// PtoVta and CbteTipo are ints, so XmlSerializer always writes them, after Auth and in
        /// this order. With PtoVta set to 5 and CbteTipo left unset, the body holds Auth, then
        /// PtoVta 5, then CbteTipo 0.
        /// </summary>
        public FEAuthRequest Auth;
        public int PtoVta;
        public int CbteTipo;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompUltimoAutorizadoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompUltimoAutorizadoResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompUltimoAutorizadoResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompUltimoAutorizadoResponseBody {
        /// <summary>
        /// The result is read into a FERecuperaLastCbteResponse object; a missing result element
        /// leaves it null.
        /// </summary>
        public FERecuperaLastCbteResponse FECompUltimoAutorizadoResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompConsultarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompConsultar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompConsultarRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompConsultarRequestBody {
        /// <summary>
        /// Auth is followed by FeCompConsReq. Only the field names reach the XML, not the type
        /// names FEAuthRequest or FECompConsultaReq.
        /// </summary>
        public FEAuthRequest Auth;
        public FECompConsultaReq FeCompConsReq;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECompConsultarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECompConsultarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECompConsultarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECompConsultarResponseBody {
        public FECompConsultaResponse FECompConsultarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEARegInformativoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEARegInformativo", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEARegInformativoRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEARegInformativoRequestBody {
        /// <summary>
        /// The second field is named FeCAEARegInfReq, and that name, not FECAEARequest, is the
        /// element the serializer writes after Auth.
        /// </summary>
        public FEAuthRequest Auth;
        public FECAEARequest FeCAEARegInfReq;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEARegInformativoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEARegInformativoResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEARegInformativoResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEARegInformativoResponseBody {
        /// <summary>
        /// FECAEAResponse here differs from the FECAEAGetResponse used by the CAEA request and
        /// query operations, so their results are read into different types.
        /// </summary>
        public FECAEAResponse FECAEARegInformativoResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASolicitarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASolicitar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASolicitarRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASolicitarRequestBody {
        /// <summary>
        /// Periodo is an int and Orden a short, so Orden holds only -32768 to 32767. Both are
        /// always written, as 0 when unset. An unchecked cast of 40000 to short wraps to -25536,
        /// and that value is what would be sent.
        /// </summary>
        public FEAuthRequest Auth;
        public int Periodo;
        public short Orden;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASolicitarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASolicitarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASolicitarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASolicitarResponseBody {
        /// <summary>
        /// Shares FECAEAGetResponse with FECAEAConsultarResponseBody, so code that reads one result
        /// can read the other.
        /// </summary>
        public FECAEAGetResponse FECAEASolicitarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASinMovimientoConsultarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASinMovimientoConsultar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASinMovimientoConsultarRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASinMovimientoConsultarRequestBody {
        /// <summary>
        /// CAEA is written before PtoVta here, the reverse of
        /// FECAEASinMovimientoInformarRequestBody. A null CAEA is left out, while PtoVta is sent
        /// even as 0.
        /// </summary>
        public FEAuthRequest Auth;
        public string CAEA;
        public int PtoVta;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASinMovimientoConsultarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASinMovimientoConsultarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASinMovimientoConsultarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASinMovimientoConsultarResponseBody {
        /// <summary>
        /// Reads FECAEASinMovConsResponse, a different type from the FECAEASinMovResponse that
        /// FECAEASinMovimientoInformar returns.
        /// </summary>
        public FECAEASinMovConsResponse FECAEASinMovimientoConsultarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASinMovimientoInformarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASinMovimientoInformar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASinMovimientoInformarRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASinMovimientoInformarRequestBody {
        /// <summary>
        /// PtoVta comes before CAEA here. Each body keeps its own declared order, because swapping
        /// two fields swaps their elements in the request.
        /// </summary>
        public FEAuthRequest Auth;
        public int PtoVta;
        public string CAEA;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEASinMovimientoInformarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEASinMovimientoInformarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEASinMovimientoInformarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEASinMovimientoInformarResponseBody {
        public FECAEASinMovResponse FECAEASinMovimientoInformarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEAConsultarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEAConsultar", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEAConsultarRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEAConsultarRequestBody {
        /// <summary>
        /// Same fields and types as FECAEASolicitarRequestBody, kept in a separate class so the
        /// message sits under the FECAEAConsultar element.
        /// </summary>
        public FEAuthRequest Auth;
        public int Periodo;
        public short Orden;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FECAEAConsultarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FECAEAConsultarResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FECAEAConsultarResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FECAEAConsultarResponseBody {
        public FECAEAGetResponse FECAEAConsultarResult;
    }

    /// <summary>
    /// The outer element is FEParamGetCotizacion, and the two string fields of its body go inside
    /// it after Auth.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetCotizacionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetCotizacion", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetCotizacionRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetCotizacionRequestBody {
        /// <summary>
        /// MonId and FchCotiz are strings sent exactly as given, with no format checked here; a
        /// null one is left out of the request.
        /// </summary>
        public FEAuthRequest Auth;
        public string MonId;
        public string FchCotiz;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetCotizacionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetCotizacionResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetCotizacionResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetCotizacionResponseBody {
        public FECotizacionResponse FEParamGetCotizacionResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposTributosRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposTributos", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposTributosRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposTributosRequestBody {
        /// <summary>
        /// Like the other lookup bodies that take no filters, only Auth is written.
        /// </summary>
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposTributosResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposTributosResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposTributosResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposTributosResponseBody {
        public FETributoResponse FEParamGetTiposTributosResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposMonedasRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposMonedas", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposMonedasRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposMonedasRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposMonedasResponse {
        /// <summary>
        /// Response message classes from here on differ from one another only in their element name
        /// and in the result type their body holds.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposMonedasResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposMonedasResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposMonedasResponseBody {
        public MonedaResponse FEParamGetTiposMonedasResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposIvaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposIva", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposIvaRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposIvaRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposIvaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposIvaResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposIvaResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposIvaResponseBody {
        public IvaTipoResponse FEParamGetTiposIvaResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposOpcionalRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposOpcional", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposOpcionalRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposOpcionalRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposOpcionalResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposOpcionalResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposOpcionalResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposOpcionalResponseBody {
        public OpcionalTipoResponse FEParamGetTiposOpcionalResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposConceptoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposConcepto", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposConceptoRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposConceptoRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposConceptoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposConceptoResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposConceptoResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposConceptoResponseBody {
        public ConceptoTipoResponse FEParamGetTiposConceptoResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetPtosVentaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetPtosVenta", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetPtosVentaRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetPtosVentaRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetPtosVentaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetPtosVentaResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetPtosVentaResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetPtosVentaResponseBody {
        public FEPtoVentaResponse FEParamGetPtosVentaResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposCbteRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposCbte", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposCbteRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposCbteRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposCbteResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposCbteResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposCbteResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposCbteResponseBody {
        public CbteTipoResponse FEParamGetTiposCbteResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetCondicionIvaReceptorRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetCondicionIvaReceptor", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetCondicionIvaReceptorRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetCondicionIvaReceptorRequestBody {
        /// <summary>
        /// ClaseCmp is a string written after Auth, and a null value is left out of the request.
        /// </summary>
        public FEAuthRequest Auth;
        public string ClaseCmp;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetCondicionIvaReceptorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetCondicionIvaReceptorResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetCondicionIvaReceptorResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetCondicionIvaReceptorResponseBody {
        public CondicionIvaReceptorResponse FEParamGetCondicionIvaReceptorResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposDocRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposDoc", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposDocRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposDocRequestBody {
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposDocResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposDocResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposDocResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposDocResponseBody {
        public DocTipoResponse FEParamGetTiposDocResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposPaisesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposPaises", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposPaisesRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposPaisesRequestBody {
        /// <summary>
        /// Only Auth is written, so the request content depends on nothing but the Auth object.
        /// </summary>
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetTiposPaisesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetTiposPaisesResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetTiposPaisesResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetTiposPaisesResponseBody {
        public FEPaisResponse FEParamGetTiposPaisesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetActividadesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetActividades", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetActividadesRequestBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetActividadesRequestBody {
        /// <summary>
        /// The last body of the contract, again Auth alone. Adding an operation means adding a
        /// request class, a request body, a response class and a response body in this same
        /// four-class pattern, plus an interface method with the same attributes.
        /// </summary>
        public FEAuthRequest Auth;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FEParamGetActividadesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FEParamGetActividadesResponse", Namespace="http://ar.gov.afip.dif.FEV1/", Order=0)]
        public FEParamGetActividadesResponseBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar.gov.afip.dif.FEV1/")]
    public class FEParamGetActividadesResponseBody {
        /// <summary>
        /// Read from the FEParamGetActividadesResult element; a reply without it leaves this field
        /// null.
        /// </summary>
        public FEActividadesResponse FEParamGetActividadesResult;
    }
}
