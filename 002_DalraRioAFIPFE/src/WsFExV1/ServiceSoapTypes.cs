/*
 * Declares the version 1 export types as classes without members, so they can be named as types
 * but carry no content of their own.
 */
namespace DalraRio.AFIP.FE.WsFExV1 {

    // Data types of the export invoice service, version 1 (WSFEXv1): named only in its contract;
    // no client calls it.
    public class ClsFEXAuthRequest { }
    /// <summary>
    /// With no members, XmlSerializer writes an instance as an empty element and skips any child
    /// elements it meets when reading one, so nothing from a reply would be kept in these objects.
    /// </summary>
    public class ClsFEXRequest { }
    public class ClsFEXGetCMP { }
    public class ClsFEX_LastCMP { }
    public class DummyResponse { }
    public class FEXResponseAuthorize { }
    public class FEXGetCMPResponse { }
    public class FEXResponse_Cbte_Tipo { }
    public class FEXResponse_Tex { }
    public class FEXResponse_Inc { }
    public class FEXResponse_Idi { }
    public class FEXResponse_Umed { }
    public class FEXResponse_DST_pais { }
    public class FEXResponse_DST_cuit { }
    public class FEXResponse_Mon { }
    public class FEXResponse_Mon_CON_COTIZACION { }
    public class FEXResponseLast_CMP { }
    public class FEXResponse_Ctz { }
    public class FEXResponse_LastID { }
    public class FEXResponse_PtoVenta { }
    public class FEXResponse_CheckPermiso { }
    public class FEXResponse_Opc { }
    public class FEXResponse_Actividades { }
}
