namespace DalraRio.AFIP.FE.WsFExV1 {
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gov.afip.dif.fexv1/", ConfigurationName="WsFExV1.ServiceSoap")]
    public interface ServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXAuthorize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponseAuthorize FEXAuthorize(ClsFEXAuthRequest Auth, ClsFEXRequest Cmp);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetCMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXGetCMPResponse FEXGetCMP(ClsFEXAuthRequest Auth, ClsFEXGetCMP Cmp);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Cbte_Tipo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Cbte_Tipo FEXGetPARAM_Cbte_Tipo(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Tipo_Expo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Tex FEXGetPARAM_Tipo_Expo(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Incoterms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Inc FEXGetPARAM_Incoterms(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Idiomas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Idi FEXGetPARAM_Idiomas(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_UMed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Umed FEXGetPARAM_UMed(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_DST_pais", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_DST_pais FEXGetPARAM_DST_pais(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_DST_CUIT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_DST_cuit FEXGetPARAM_DST_CUIT(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_MON", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Mon FEXGetPARAM_MON(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_MON_CON_COTIZACION", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Mon_CON_COTIZACION FEXGetPARAM_MON_CON_COTIZACION(ClsFEXAuthRequest Auth, string Fecha_CTZ);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetLast_CMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponseLast_CMP FEXGetLast_CMP(ClsFEX_LastCMP Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXDummy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DummyResponse FEXDummy();

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Ctz", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Ctz FEXGetPARAM_Ctz(ClsFEXAuthRequest Auth, string Mon_id, string FchCotiz);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetLast_ID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_LastID FEXGetLast_ID(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_PtoVenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_PtoVenta FEXGetPARAM_PtoVenta(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXCheck_Permiso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_CheckPermiso FEXCheck_Permiso(ClsFEXAuthRequest Auth, string ID_Permiso, int Dst_merc);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Opcionales", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Opc FEXGetPARAM_Opcionales(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fexv1/FEXGetPARAM_Actividades", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Actividades FEXGetPARAM_Actividades(ClsFEXAuthRequest Auth);
    }
}
