/*
 * Defines the JSON shape of the QR payload, one property per key under its camel-case name, plus
 * Newtonsoft.Json helpers to read and write it. FromJson and ToJson share Converter.Settings.
 * Those settings ignore $-prefixed metadata properties and keep date-like strings as strings
 * instead of parsing them. DateTime values would be written in ISO form, assuming UTC. Fecha is a
 * string, so the payload date goes out exactly as the caller formatted it.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DalraRio.AFIP.CodigoQR
{
    public class JS_QR_AFIP_Ent
    {
        [JsonProperty("ver")]
        public long Ver { get; set; }

        [JsonProperty("fecha")]
        public string Fecha { get; set; }

        [JsonProperty("cuit")]
        public long Cuit { get; set; }

        [JsonProperty("ptoVta")]
        public long PtoVta { get; set; }

        [JsonProperty("tipoCmp")]
        public long TipoCmp { get; set; }

        [JsonProperty("nroCmp")]
        public long NroCmp { get; set; }

        [JsonProperty("importe")]
        public decimal Importe { get; set; }

        [JsonProperty("moneda")]
        public string Moneda { get; set; }

        [JsonProperty("ctz")]
        public decimal Ctz { get; set; }

        [JsonProperty("tipoDocRec")]
        public long TipoDocRec { get; set; }

        [JsonProperty("nroDocRec")]
        public long NroDocRec { get; set; }

        [JsonProperty("tipoCodAut")]
        public string TipoCodAut { get; set; }

        [JsonProperty("codAut")]
        public long CodAut { get; set; }

        /// <summary>
        /// Returns null for the JSON literal null. Malformed JSON throws from JsonConvert.
        /// </summary>
        public static JS_QR_AFIP_Ent FromJson(string json) => JsonConvert.DeserializeObject<JS_QR_AFIP_Ent>(json, Converter.Settings);
    }

    public static class Serialize
    {
        public static string ToJson(this JS_QR_AFIP_Ent self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// Settings is built once and shared by both directions, so changing it affects reading and
        /// writing alike.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
