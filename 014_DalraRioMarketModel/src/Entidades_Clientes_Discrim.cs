/*
 * Per-client values tied to one closing grouping record and one closing detail record, holding a
 * percentage, an amount range, a padron code, a base coefficient and related figures.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Entidades_Clientes_Discrim
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEntidadCliente { get; set; }
        public System.Guid GuidComprobCierreAgrupa { get; set; }
        public System.Guid GuidComprobCierreDetalle { get; set; }
        /// <summary>
        /// PorcentajeAAplicar, ImporteAplicaDesde and ImporteAplicaHasta are all nullable, so code
        /// that reads them must handle null apart from zero.
        /// </summary>
        public Nullable<decimal> PorcentajeAAplicar { get; set; }
        public Nullable<decimal> ImporteAplicaDesde { get; set; }
        public Nullable<decimal> ImporteAplicaHasta { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// Unlike most records here, the audit stamps and Activo are nullable, so a row may carry
        /// no creation date and no active flag at all; a null Activo is not the same as false.
        /// </summary>
        public Nullable<System.DateTime> FechaAlta { get; set; }
        public Nullable<System.Guid> GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.Guid> GuidUsuarioModif { get; set; }
        public Nullable<bool> Activo { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public string CodPadron { get; set; }
        /// <summary>
        /// NoActualiza is a nullable bool here, while the same field on Entidades_Proveedores_IIBB
        /// is a plain bool.
        /// </summary>
        public Nullable<bool> NoActualiza { get; set; }
        public Nullable<decimal> CoeficienteCalculoBaseInponible { get; set; }
        public Nullable<decimal> PorcNoReten { get; set; }
        public Nullable<System.DateTime> FecVtoAplicDcto { get; set; }
    
        public virtual Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa { get; set; }
        public virtual Comprobantes_Cierres_Detalle Comprobantes_Cierres_Detalle { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
    }
}
