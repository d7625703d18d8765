/*
 * Links two debtor vouchers within a company, from an origin voucher to a generated one, with an
 * optional relation type and audit columns. Comprobantes_Deudores and Comprobantes_Deudores1 are
 * the two voucher references on this row. FechaEnvio is nullable and stays null until it is set.
 */
namespace DalraRio.Market.Model
{
    using System;

    public class Comprobantes_Deudores_Relacion
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public Nullable<int> IdComprobRelacionTipo { get; set; }
        /// <summary>
        /// Both voucher Guids are required, while IdComprobRelacionTipo is nullable, so a link can
        /// exist without a type.
        /// </summary>
        public System.Guid GuidComprobanteOrigen { get; set; }
        public System.Guid GuidComprobanteGenerado { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
    
        public virtual Comprobantes_Deudores Comprobantes_Deudores { get; set; }
        public virtual Comprobantes_Deudores Comprobantes_Deudores1 { get; set; }
        public virtual Comprobantes_Deudores_Relacion_Tipos Comprobantes_Deudores_Relacion_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
    }
}
