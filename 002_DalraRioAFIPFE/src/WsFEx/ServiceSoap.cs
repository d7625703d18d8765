namespace DalraRio.AFIP.FE.WsFEx {
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gov.afip.dif.fex/", ConfigurationName="WsFEx.ServiceSoap")]
    public interface ServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXAuthorize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponseAuthorize FEXAuthorize(ClsFEXAuthRequest Auth, ClsFEXRequest Cmp);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetCMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXGetCMPResponse FEXGetCMP(ClsFEXAuthRequest Auth, ClsFEXGetCMP Cmp);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_Tipo_Cbte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Tipo_Cbte FEXGetPARAM_Tipo_Cbte(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_Tipo_Expo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Tex FEXGetPARAM_Tipo_Expo(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_Incoterms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Inc FEXGetPARAM_Incoterms(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_Idiomas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Idi FEXGetPARAM_Idiomas(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_UMed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Umed FEXGetPARAM_UMed(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_DST_pais", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_DST_pais FEXGetPARAM_DST_pais(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_DST_CUIT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_DST_cuit FEXGetPARAM_DST_CUIT(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_MON", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Mon FEXGetPARAM_MON(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetLast_CMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponseLast_CMP FEXGetLast_CMP(ClsFEX_LastCMP Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXDummy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DummyResponse FEXDummy();

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_Ctz", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_Ctz FEXGetPARAM_Ctz(ClsFEXAuthRequest Auth, string Mon_id);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetLast_ID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_LastID FEXGetLast_ID(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXGetPARAM_PtoVenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_PtoVenta FEXGetPARAM_PtoVenta(ClsFEXAuthRequest Auth);

        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.fex/FEXCheck_Permiso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FEXResponse_CheckPermiso FEXCheck_Permiso(ClsFEXAuthRequest Auth, string ID_Permiso, int Dst_merc);
    }
}
