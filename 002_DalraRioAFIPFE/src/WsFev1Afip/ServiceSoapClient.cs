namespace DalraRio.AFIP.FE.WsFev1Afip {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {

        public ServiceSoapClient() {
        }

        public ServiceSoapClient(string endpointConfigurationName) :
                base() {
        }

        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(GetBinding(remoteAddress), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }

        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(GetBinding(remoteAddress.Uri.AbsoluteUri), remoteAddress) {
        }

        /// <summary>
        /// WCF for .NET reads no endpoint configuration, so the binding follows the address: plain
        /// HTTP for http:// and transport security for https://.
        /// </summary>
        internal static System.ServiceModel.BasicHttpBinding GetBinding(string remoteAddress) {
            return new System.ServiceModel.BasicHttpBinding(remoteAddress.StartsWith("https:", System.StringComparison.OrdinalIgnoreCase) ?
                System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
        }

        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAESolicitarResponse ServiceSoap.FECAESolicitar(FECAESolicitarRequest request) {
            return base.Channel.FECAESolicitar(request);
        }

        public FECAEResponse FECAESolicitar(FEAuthRequest Auth, FECAERequest FeCAEReq) {
            FECAESolicitarRequest inValue = new FECAESolicitarRequest();
            inValue.Body = new FECAESolicitarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.FeCAEReq = FeCAEReq;
            FECAESolicitarResponse retVal = ((ServiceSoap)(this)).FECAESolicitar(inValue);
            return retVal.Body.FECAESolicitarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECompTotXRequestResponse ServiceSoap.FECompTotXRequest(FECompTotXRequestRequest request) {
            return base.Channel.FECompTotXRequest(request);
        }

        public FERegXReqResponse FECompTotXRequest(FEAuthRequest Auth) {
            FECompTotXRequestRequest inValue = new FECompTotXRequestRequest();
            inValue.Body = new FECompTotXRequestRequestBody();
            inValue.Body.Auth = Auth;
            FECompTotXRequestResponse retVal = ((ServiceSoap)(this)).FECompTotXRequest(inValue);
            return retVal.Body.FECompTotXRequestResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEDummyResponse ServiceSoap.FEDummy(FEDummyRequest request) {
            return base.Channel.FEDummy(request);
        }

        public DummyResponse FEDummy() {
            FEDummyRequest inValue = new FEDummyRequest();
            inValue.Body = new FEDummyRequestBody();
            FEDummyResponse retVal = ((ServiceSoap)(this)).FEDummy(inValue);
            return retVal.Body.FEDummyResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECompUltimoAutorizadoResponse ServiceSoap.FECompUltimoAutorizado(FECompUltimoAutorizadoRequest request) {
            return base.Channel.FECompUltimoAutorizado(request);
        }

        public FERecuperaLastCbteResponse FECompUltimoAutorizado(FEAuthRequest Auth, int PtoVta, int CbteTipo) {
            FECompUltimoAutorizadoRequest inValue = new FECompUltimoAutorizadoRequest();
            inValue.Body = new FECompUltimoAutorizadoRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.PtoVta = PtoVta;
            inValue.Body.CbteTipo = CbteTipo;
            FECompUltimoAutorizadoResponse retVal = ((ServiceSoap)(this)).FECompUltimoAutorizado(inValue);
            return retVal.Body.FECompUltimoAutorizadoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECompConsultarResponse ServiceSoap.FECompConsultar(FECompConsultarRequest request) {
            return base.Channel.FECompConsultar(request);
        }

        public FECompConsultaResponse FECompConsultar(FEAuthRequest Auth, FECompConsultaReq FeCompConsReq) {
            FECompConsultarRequest inValue = new FECompConsultarRequest();
            inValue.Body = new FECompConsultarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.FeCompConsReq = FeCompConsReq;
            FECompConsultarResponse retVal = ((ServiceSoap)(this)).FECompConsultar(inValue);
            return retVal.Body.FECompConsultarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAEARegInformativoResponse ServiceSoap.FECAEARegInformativo(FECAEARegInformativoRequest request) {
            return base.Channel.FECAEARegInformativo(request);
        }

        public FECAEAResponse FECAEARegInformativo(FEAuthRequest Auth, FECAEARequest FeCAEARegInfReq) {
            FECAEARegInformativoRequest inValue = new FECAEARegInformativoRequest();
            inValue.Body = new FECAEARegInformativoRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.FeCAEARegInfReq = FeCAEARegInfReq;
            FECAEARegInformativoResponse retVal = ((ServiceSoap)(this)).FECAEARegInformativo(inValue);
            return retVal.Body.FECAEARegInformativoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAEASolicitarResponse ServiceSoap.FECAEASolicitar(FECAEASolicitarRequest request) {
            return base.Channel.FECAEASolicitar(request);
        }

        public FECAEAGetResponse FECAEASolicitar(FEAuthRequest Auth, int Periodo, short Orden) {
            FECAEASolicitarRequest inValue = new FECAEASolicitarRequest();
            inValue.Body = new FECAEASolicitarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.Periodo = Periodo;
            inValue.Body.Orden = Orden;
            FECAEASolicitarResponse retVal = ((ServiceSoap)(this)).FECAEASolicitar(inValue);
            return retVal.Body.FECAEASolicitarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAEASinMovimientoConsultarResponse ServiceSoap.FECAEASinMovimientoConsultar(FECAEASinMovimientoConsultarRequest request) {
            return base.Channel.FECAEASinMovimientoConsultar(request);
        }

        public FECAEASinMovConsResponse FECAEASinMovimientoConsultar(FEAuthRequest Auth, string CAEA, int PtoVta) {
            FECAEASinMovimientoConsultarRequest inValue = new FECAEASinMovimientoConsultarRequest();
            inValue.Body = new FECAEASinMovimientoConsultarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.CAEA = CAEA;
            inValue.Body.PtoVta = PtoVta;
            FECAEASinMovimientoConsultarResponse retVal = ((ServiceSoap)(this)).FECAEASinMovimientoConsultar(inValue);
            return retVal.Body.FECAEASinMovimientoConsultarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAEASinMovimientoInformarResponse ServiceSoap.FECAEASinMovimientoInformar(FECAEASinMovimientoInformarRequest request) {
            return base.Channel.FECAEASinMovimientoInformar(request);
        }

        public FECAEASinMovResponse FECAEASinMovimientoInformar(FEAuthRequest Auth, int PtoVta, string CAEA) {
            FECAEASinMovimientoInformarRequest inValue = new FECAEASinMovimientoInformarRequest();
            inValue.Body = new FECAEASinMovimientoInformarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.PtoVta = PtoVta;
            inValue.Body.CAEA = CAEA;
            FECAEASinMovimientoInformarResponse retVal = ((ServiceSoap)(this)).FECAEASinMovimientoInformar(inValue);
            return retVal.Body.FECAEASinMovimientoInformarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FECAEAConsultarResponse ServiceSoap.FECAEAConsultar(FECAEAConsultarRequest request) {
            return base.Channel.FECAEAConsultar(request);
        }

        public FECAEAGetResponse FECAEAConsultar(FEAuthRequest Auth, int Periodo, short Orden) {
            FECAEAConsultarRequest inValue = new FECAEAConsultarRequest();
            inValue.Body = new FECAEAConsultarRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.Periodo = Periodo;
            inValue.Body.Orden = Orden;
            FECAEAConsultarResponse retVal = ((ServiceSoap)(this)).FECAEAConsultar(inValue);
            return retVal.Body.FECAEAConsultarResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetCotizacionResponse ServiceSoap.FEParamGetCotizacion(FEParamGetCotizacionRequest request) {
            return base.Channel.FEParamGetCotizacion(request);
        }

        public FECotizacionResponse FEParamGetCotizacion(FEAuthRequest Auth, string MonId, string FchCotiz) {
            FEParamGetCotizacionRequest inValue = new FEParamGetCotizacionRequest();
            inValue.Body = new FEParamGetCotizacionRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.MonId = MonId;
            inValue.Body.FchCotiz = FchCotiz;
            FEParamGetCotizacionResponse retVal = ((ServiceSoap)(this)).FEParamGetCotizacion(inValue);
            return retVal.Body.FEParamGetCotizacionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposTributosResponse ServiceSoap.FEParamGetTiposTributos(FEParamGetTiposTributosRequest request) {
            return base.Channel.FEParamGetTiposTributos(request);
        }

        public FETributoResponse FEParamGetTiposTributos(FEAuthRequest Auth) {
            FEParamGetTiposTributosRequest inValue = new FEParamGetTiposTributosRequest();
            inValue.Body = new FEParamGetTiposTributosRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposTributosResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposTributos(inValue);
            return retVal.Body.FEParamGetTiposTributosResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposMonedasResponse ServiceSoap.FEParamGetTiposMonedas(FEParamGetTiposMonedasRequest request) {
            return base.Channel.FEParamGetTiposMonedas(request);
        }

        public MonedaResponse FEParamGetTiposMonedas(FEAuthRequest Auth) {
            FEParamGetTiposMonedasRequest inValue = new FEParamGetTiposMonedasRequest();
            inValue.Body = new FEParamGetTiposMonedasRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposMonedasResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposMonedas(inValue);
            return retVal.Body.FEParamGetTiposMonedasResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposIvaResponse ServiceSoap.FEParamGetTiposIva(FEParamGetTiposIvaRequest request) {
            return base.Channel.FEParamGetTiposIva(request);
        }

        public IvaTipoResponse FEParamGetTiposIva(FEAuthRequest Auth) {
            FEParamGetTiposIvaRequest inValue = new FEParamGetTiposIvaRequest();
            inValue.Body = new FEParamGetTiposIvaRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposIvaResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposIva(inValue);
            return retVal.Body.FEParamGetTiposIvaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposOpcionalResponse ServiceSoap.FEParamGetTiposOpcional(FEParamGetTiposOpcionalRequest request) {
            return base.Channel.FEParamGetTiposOpcional(request);
        }

        public OpcionalTipoResponse FEParamGetTiposOpcional(FEAuthRequest Auth) {
            FEParamGetTiposOpcionalRequest inValue = new FEParamGetTiposOpcionalRequest();
            inValue.Body = new FEParamGetTiposOpcionalRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposOpcionalResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposOpcional(inValue);
            return retVal.Body.FEParamGetTiposOpcionalResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposConceptoResponse ServiceSoap.FEParamGetTiposConcepto(FEParamGetTiposConceptoRequest request) {
            return base.Channel.FEParamGetTiposConcepto(request);
        }

        public ConceptoTipoResponse FEParamGetTiposConcepto(FEAuthRequest Auth) {
            FEParamGetTiposConceptoRequest inValue = new FEParamGetTiposConceptoRequest();
            inValue.Body = new FEParamGetTiposConceptoRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposConceptoResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposConcepto(inValue);
            return retVal.Body.FEParamGetTiposConceptoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetPtosVentaResponse ServiceSoap.FEParamGetPtosVenta(FEParamGetPtosVentaRequest request) {
            return base.Channel.FEParamGetPtosVenta(request);
        }

        public FEPtoVentaResponse FEParamGetPtosVenta(FEAuthRequest Auth) {
            FEParamGetPtosVentaRequest inValue = new FEParamGetPtosVentaRequest();
            inValue.Body = new FEParamGetPtosVentaRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetPtosVentaResponse retVal = ((ServiceSoap)(this)).FEParamGetPtosVenta(inValue);
            return retVal.Body.FEParamGetPtosVentaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposCbteResponse ServiceSoap.FEParamGetTiposCbte(FEParamGetTiposCbteRequest request) {
            return base.Channel.FEParamGetTiposCbte(request);
        }

        public CbteTipoResponse FEParamGetTiposCbte(FEAuthRequest Auth) {
            FEParamGetTiposCbteRequest inValue = new FEParamGetTiposCbteRequest();
            inValue.Body = new FEParamGetTiposCbteRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposCbteResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposCbte(inValue);
            return retVal.Body.FEParamGetTiposCbteResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetCondicionIvaReceptorResponse ServiceSoap.FEParamGetCondicionIvaReceptor(FEParamGetCondicionIvaReceptorRequest request) {
            return base.Channel.FEParamGetCondicionIvaReceptor(request);
        }

        public CondicionIvaReceptorResponse FEParamGetCondicionIvaReceptor(FEAuthRequest Auth, string ClaseCmp) {
            FEParamGetCondicionIvaReceptorRequest inValue = new FEParamGetCondicionIvaReceptorRequest();
            inValue.Body = new FEParamGetCondicionIvaReceptorRequestBody();
            inValue.Body.Auth = Auth;
            inValue.Body.ClaseCmp = ClaseCmp;
            FEParamGetCondicionIvaReceptorResponse retVal = ((ServiceSoap)(this)).FEParamGetCondicionIvaReceptor(inValue);
            return retVal.Body.FEParamGetCondicionIvaReceptorResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposDocResponse ServiceSoap.FEParamGetTiposDoc(FEParamGetTiposDocRequest request) {
            return base.Channel.FEParamGetTiposDoc(request);
        }

        public DocTipoResponse FEParamGetTiposDoc(FEAuthRequest Auth) {
            FEParamGetTiposDocRequest inValue = new FEParamGetTiposDocRequest();
            inValue.Body = new FEParamGetTiposDocRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposDocResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposDoc(inValue);
            return retVal.Body.FEParamGetTiposDocResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetTiposPaisesResponse ServiceSoap.FEParamGetTiposPaises(FEParamGetTiposPaisesRequest request) {
            return base.Channel.FEParamGetTiposPaises(request);
        }

        public FEPaisResponse FEParamGetTiposPaises(FEAuthRequest Auth) {
            FEParamGetTiposPaisesRequest inValue = new FEParamGetTiposPaisesRequest();
            inValue.Body = new FEParamGetTiposPaisesRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetTiposPaisesResponse retVal = ((ServiceSoap)(this)).FEParamGetTiposPaises(inValue);
            return retVal.Body.FEParamGetTiposPaisesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FEParamGetActividadesResponse ServiceSoap.FEParamGetActividades(FEParamGetActividadesRequest request) {
            return base.Channel.FEParamGetActividades(request);
        }

        public FEActividadesResponse FEParamGetActividades(FEAuthRequest Auth) {
            FEParamGetActividadesRequest inValue = new FEParamGetActividadesRequest();
            inValue.Body = new FEParamGetActividadesRequestBody();
            inValue.Body.Auth = Auth;
            FEParamGetActividadesResponse retVal = ((ServiceSoap)(this)).FEParamGetActividades(inValue);
            return retVal.Body.FEParamGetActividadesResult;
        }
    }
}
