/*
 * Holds one log message for a voucher Guid, with a type id, creation audit fields and a sequence.
 * The type resolves through Comprobantes_Deudores_Logs_Tipos.
 */
namespace DalraRio.Market.Model
{
    using System;

    public class Comprobantes_Deudores_Logs
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidComprobante { get; set; }
        public string Mensaje { get; set; }
        public int IdTipo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Comprobantes_Deudores_Logs_Tipos Comprobantes_Deudores_Logs_Tipos { get; set; }
    }
}
