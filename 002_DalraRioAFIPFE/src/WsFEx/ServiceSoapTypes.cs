/*
 * Defines the XML shapes for an export invoice request. XmlSerializer maps the request's scalar
 * invoice fields, plus its arrays of associated vouchers and line items, to elements in the
 * service namespace. Each property becomes an element named exactly as the property and is written
 * in declaration order, so renaming or reordering a property changes the XML that is sent.
 */
namespace DalraRio.AFIP.FE.WsFEx {

    // Data types of the export invoice service (WSFEX): ConvertionManagerFEx fills the request,
    // its associated vouchers and items.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.fex/")]
    public class ClsFEXRequest {
        /// <summary>
        /// Value-type properties such as Id, the short codes and the amounts are always written, so
        /// a property left unset goes out as 0 rather than being left out.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Fecha_cbte is a plain string sent exactly as set; no date format is checked or applied
        /// here.
        /// </summary>
        public string Fecha_cbte { get; set; }
        public short Tipo_cbte { get; set; }
        public short Punto_vta { get; set; }
        public long Cbte_nro { get; set; }
        public short Tipo_expo { get; set; }
        public string Permiso_existente { get; set; }
        public short Dst_cmp { get; set; }
        public string Cliente { get; set; }
        public long Cuit_pais_cliente { get; set; }
        public string Domicilio_cliente { get; set; }
        public string Id_impositivo { get; set; }
        public string Moneda_Id { get; set; }
        /// <summary>
        /// XmlSerializer writes doubles with the invariant culture, so 1234.5 goes out as 1234.5
        /// whatever the machine's locale is.
        /// </summary>
        public double Moneda_ctz { get; set; }
        public string Obs_comerciales { get; set; }
        public double Imp_total { get; set; }
        public string Obs { get; set; }
        /// <summary>
        /// An array becomes an element named after the property that holds one child per entry,
        /// named after the element type, here Cmp_asoc. A null array is left out entirely.
        /// </summary>
        public Cmp_asoc[] Cmps_asoc { get; set; }
        public string Forma_pago { get; set; }
        public string Incoterms { get; set; }
        public short Idioma_cbte { get; set; }
        /// <summary>
        /// Items follows the same rule: each entry is written as an Item element, in array order.
        /// </summary>
        public Item[] Items { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.fex/")]
    public class Cmp_asoc {
        public short CBte_tipo { get; set; }
        public short Cbte_punto_vta { get; set; }
        public long Cbte_nro { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gov.afip.dif.fex/")]
    public class Item {
        public string Pro_codigo { get; set; }
        public string Pro_ds { get; set; }
        public double Pro_qty { get; set; }
        public int Pro_umed { get; set; }
        public double Pro_precio_uni { get; set; }
        public double Pro_total_item { get; set; }
    }

    // Named only in the contract; no client calls it.
    public class ClsFEXAuthRequest { }
    public class ClsFEXGetCMP { }
    public class ClsFEX_LastCMP { }
    public class DummyResponse { }
    public class FEXResponseAuthorize { }
    public class FEXGetCMPResponse { }
    public class FEXResponse_Tipo_Cbte { }
    public class FEXResponse_Tex { }
    public class FEXResponse_Inc { }
    public class FEXResponse_Idi { }
    public class FEXResponse_Umed { }
    public class FEXResponse_DST_pais { }
    public class FEXResponse_DST_cuit { }
    public class FEXResponse_Mon { }
    public class FEXResponseLast_CMP { }
    public class FEXResponse_Ctz { }
    public class FEXResponse_LastID { }
    public class FEXResponse_PtoVenta { }
    public class FEXResponse_CheckPermiso { }
}
