/*
 * Represents one Monedas row keyed by a Guid, with an int Codigo, its Empresas reference, texts,
 * Cotizacion and coefficient values, and audit fields. Three collections reach the
 * Comprobantes_Recibos, Comprobantes_Proveedores and Comprobantes_Proveedores_Detalles linked to
 * it, and the constructor starts each one empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Monedas
    {
        public Monedas()
        {
            this.Comprobantes_Recibos = new HashSet<Comprobantes_Recibos>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
            this.Comprobantes_Proveedores_Detalles = new HashSet<Comprobantes_Proveedores_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public string SignoMonetario { get; set; }
        /// <summary>
        /// Cotizacion is a required decimal, while CotizacionCosto and both coefficients are
        /// nullable. Code that reads them must treat null as "no value", not as zero.
        /// </summary>
        public decimal Cotizacion { get; set; }
        public Nullable<decimal> CotizacionCosto { get; set; }
        public Nullable<decimal> CoeficienteRelacion { get; set; }
        public Nullable<decimal> CoeficienteRelCosto { get; set; }
        public string CodigoAfip { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Comprobantes_Recibos> Comprobantes_Recibos { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores_Detalles> Comprobantes_Proveedores_Detalles { get; set; }
    }
}
