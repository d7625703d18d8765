/*
 * Defines the JSON shape of a request that `Request` wraps under the key `ClsFEXRequest`: voucher
 * header, client, currency, totals, and nested lists of permits, associated vouchers, items,
 * optional values and activities. Each repeated group is a wrapper object holding a single array
 * property, so the JSON nests an object around each array. `Request.FromJson` and the `ToJson`
 * extension both pass through the shared `Converter.Settings`, so reading and writing use
 * identical rules.
 */
using System;

using Newtonsoft.Json;

namespace DalraRio.AFIP.FE
{
    public partial class Request
    {
        /// <summary>
        /// The JSON key is spelled ClsFEXRequest while the C# property is ClsFexRequest. The
        /// attribute keeps the wire name independent of the member name.
        /// </summary>
        [JsonProperty("ClsFEXRequest")]
        public ClsFexRequest ClsFexRequest { get; set; }
    }

    public class ClsFexRequest
    {
        [JsonProperty("Id")]
        public long Id { get; set; }

        /// <summary>
        /// Dates in this model are plain strings, so their text passes through exactly as written,
        /// with no parsing or reformatting.
        /// </summary>
        [JsonProperty("Fecha_cbte")]
        public string FechaCbte { get; set; }

        /// <summary>
        /// CbteTipo is a short. A JSON number outside the short range fails deserialization instead
        /// of being truncated.
        /// </summary>
        [JsonProperty("Cbte_Tipo")]
        public short CbteTipo { get; set; }

        [JsonProperty("Punto_vta")]
        public int PuntoVta { get; set; }

        [JsonProperty("Cbte_nro")]
        public long CbteNro { get; set; }

        [JsonProperty("Tipo_expo")]
        public short TipoExpo { get; set; }

        [JsonProperty("Permiso_existente")]
        public string PermisoExistente { get; set; }

        [JsonProperty("Permisos")]
        public Permisos Permisos { get; set; }

        [JsonProperty("Dst_cmp")]
        public short DstCmp { get; set; }

        [JsonProperty("Cliente")]
        public string Cliente { get; set; }

        [JsonProperty("Cuit_pais_cliente")]
        public long CuitPaisCliente { get; set; }

        [JsonProperty("Domicilio_cliente")]
        public string DomicilioCliente { get; set; }

        [JsonProperty("Id_impositivo")]
        public string IdImpositivo { get; set; }

        [JsonProperty("Moneda_Id")]
        public string MonedaId { get; set; }

        /// <summary>
        /// Monetary and rate fields use decimal, which keeps base-10 amounts exact instead of
        /// rounding them to binary floating point.
        /// </summary>
        [JsonProperty("Moneda_ctz")]
        public decimal MonedaCtz { get; set; }

        [JsonProperty("Obs_comerciales")]
        public string ObsComerciales { get; set; }

        [JsonProperty("Imp_total")]
        public decimal ImpTotal { get; set; }

        [JsonProperty("Obs")]
        public string Obs { get; set; }

        [JsonProperty("Cmps_asoc")]
        public CmpsAsoc CmpsAsoc { get; set; }
        
        [JsonProperty("Forma_pago")]
        public string FormaPago { get; set; }

        [JsonProperty("Fecha_pago")]
        public string FechaPago { get; set; }

        [JsonProperty("Incoterms")]
        public string Incoterms { get; set; }

        [JsonProperty("Incoterms_Ds")]
        public string IncotermsDs { get; set; }

        [JsonProperty("Idioma_cbte")]
        public short IdiomaCbte { get; set; }

        [JsonProperty("Items")]
        public Items Items { get; set; }

        [JsonProperty("Opcionales")]
        public Opcionales Opcionales { get; set; }

        [JsonProperty("Actividades")]
        public Actividades Actividades { get; set; }
    }

    /// <summary>
    /// Serializes as {"Item":[...]}, so an Items value of null and an empty array are distinct
    /// shapes in the JSON.
    /// </summary>
    public class Items
    {
        [JsonProperty("Item")]
        public Item[] Item { get; set; }
    }

    public class Item
    {
        [JsonProperty("Pro_codigo")]
        public string ProCodigo { get; set; }

        [JsonProperty("Pro_ds")]
        public string ProDs { get; set; }

        [JsonProperty("Pro_qty")]
        public decimal ProQty { get; set; }

        [JsonProperty("Pro_umed")]
        public int ProUmed { get; set; }
        
        /// <summary>
        /// This property keeps the underscore spelling of its JSON name, unlike its neighbours, but
        /// the attribute alone decides the wire key.
        /// </summary>
        [JsonProperty("Pro_bonificacion")]
        public decimal Pro_bonificacion { get; set; }

        [JsonProperty("Pro_precio_uni")]
        public decimal ProPrecioUni { get; set; }

        [JsonProperty("Pro_total_item")]
        public decimal ProTotalItem { get; set; }
    }

    public class Permisos
    {
        [JsonProperty("Permiso")]
        public Permiso[] Permiso { get; set; }
    }

    public class Permiso
    {
        [JsonProperty("Id_permiso")]
        public string IdPermiso { get; set; }

        [JsonProperty("Dst_merc")]
        public int DstMerc { get; set; }
    }

    public class Actividades
    {
        [JsonProperty("Actividad")]
        public Actividad[] Actividad { get; set; }
    }

    public class Actividad
    {
        [JsonProperty("Id")]
        public long Id { get; set; }
    }

    public class CmpsAsoc
    {
        [JsonProperty("Cmp_asoc")]
        public CmpAsoc[] CmpAsoc { get; set; }
    }

    public class CmpAsoc
    {
        [JsonProperty("Cbte_tipo")]
        public short CbteTipo { get; set; }

        [JsonProperty("Cbte_punto_vta")]
        public int CbtePuntoVta { get; set; }

        [JsonProperty("Cbte_nro")]
        public long CbteNro { get; set; }

        [JsonProperty("Cbte_cuit")]
        public long CbteCuit { get; set; }
    }

    public class Opcionales
    {
        [JsonProperty("Opcional")]
        public Opcional_Fac_AFIP[] Opcional { get; set; }
    }

    /// <summary>
    /// Id and Valor are both strings, so numeric-looking optional values are carried as text.
    /// </summary>
    public class Opcional_Fac_AFIP
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Valor")]
        public string Valor { get; set; }
    }

    public partial class Request
    {
        public static Request FromJson(string json) => JsonConvert.DeserializeObject<Request>(json, DalraRio.AFIP.FE.Converter.Settings);
    }

    public static class Serialize
    {
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, DalraRio.AFIP.FE.Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// Ignoring metadata handling stops keys such as $type or $ref from being treated as
        /// serializer instructions. DateParseHandling.None keeps date-like text from being turned
        /// into dates while reading. The IsoDateTimeConverter acts only on DateTime members,
        /// treating unzoned values as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            }
        };
    }
}
