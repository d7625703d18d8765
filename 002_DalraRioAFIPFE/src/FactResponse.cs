/*
 * Describes the JSON reply paired with the request model: `NM_ResponseRequest` wraps an
 * `NM_FexResponse` holding the voucher identifiers, authorization code and its due date, result,
 * reprocess flag and observations. `FromJson` reads it with `ConverterResponseFex.Settings`, which
 * sets the same options as the request-side `Converter`.
 */
using System;
using Newtonsoft.Json;

namespace DalraRio.AFIP.FE
{
    public partial class NM_ResponseRequest
    {
        [JsonProperty(("NM_FexResponse"))]
        public NM_FexResponse NmFexResponse { get; set; }
    }

    public class NM_FexResponse
    {
        [JsonProperty("Id")]
        public long Id { get; set; }

        [JsonProperty("Cuit")]
        public long Cuit { get; set; }

        [JsonProperty("Cae")]
        public string Cae { get; set; }

        [JsonProperty("Cbte_Tipo")]
        public short CbteTipo { get; set; }

        [JsonProperty("Punto_vta")]
        public int PuntoVta { get; set; }

        [JsonProperty("Cbte_nro")]
        public long CbteNro { get; set; }

        /// <summary>
        /// The due date and voucher date stay strings, so callers parse them themselves.
        /// </summary>
        [JsonProperty("Fch_venc_Cae")]
        public string FchVencCae { get; set; }

        [JsonProperty("Fch_cbte")]
        public string FchCbte { get; set; }
 
        [JsonProperty("Resultado")]
        public string Resultado { get; set; }
        
        [JsonProperty("Reproceso")]
        public string Reproceso { get; set; }

        [JsonProperty("Motivos_Obs")]
        public string MotivosObs { get; set; }
    }

    public partial class NM_ResponseRequest
    {
        /// <summary>
        /// Deserializes with ConverterResponseFex.Settings, whose options match those used for
        /// Request, so both directions treat dates and metadata alike.
        /// </summary>
        public static NM_ResponseRequest FromJson(string json) => JsonConvert.DeserializeObject<NM_ResponseRequest>(json, ConverterResponseFex.Settings);
    }

    public static class SerializeResponseFex
    {
        /// <summary>
        /// Despite its class name, this extension serializes a Request, not a response, using
        /// Converter.Settings.
        /// </summary>
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    internal static class ConverterResponseFex
    {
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
