/*
 * Per-supplier values for one Retenciones record: a required percentage, an optional
 * non-withholding percentage and expiry date, a base coefficient, an amount range and a minimum
 * amount, plus audit stamps.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Entidades_Proveedores_IIBB
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEntidadProveedor { get; set; }
        public System.Guid GuidRetencion { get; set; }
        public string CodPadron { get; set; }
        /// <summary>
        /// PorcentajeAAplicar is non-nullable here, unlike the same-named field on
        /// Entidades_Clientes_Discrim, so it reads 0 until set rather than null.
        /// </summary>
        public decimal PorcentajeAAplicar { get; set; }
        public Nullable<decimal> PorcNoReten { get; set; }
        public Nullable<System.DateTime> FecVtoAplicDcto { get; set; }
        /// <summary>
        /// NoActualiza is a plain bool and starts as false.
        /// </summary>
        public bool NoActualiza { get; set; }
        public Nullable<decimal> CoeficienteCalculoBaseInponible { get; set; }
        /// <summary>
        /// The range bounds and ImporteMinimo are nullable, so any of them may be absent.
        /// </summary>
        public Nullable<decimal> ImporteAplicaDesde { get; set; }
        public Nullable<decimal> ImporteAplicaHasta { get; set; }
        public Nullable<decimal> ImporteMinimo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Entidades_Proveedores Entidades_Proveedores { get; set; }
        public virtual Retenciones Retenciones { get; set; }
    }
}
