/*
 * Record tied to one company through GuidEmpresa and its Empresas reference, holding a timestamp,
 * an attachment string, a sequence number and a terminal name.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Empresas_Licency_Audit
    {
        public System.Guid Guid { get; set; }
        public System.DateTime Fecha { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Attachment { get; set; }
        public int Secuencia { get; set; }
        public string TerminalName { get; set; }
    
        public virtual Empresas Empresas { get; set; }
    }
}
