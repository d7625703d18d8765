/*
 * Defines one invoice type configuration for a company: letter, point of sale, numbering link, row
 * count, copy counts, report names and fiscal description. The type can point to another type
 * through GuidComprobFactTipo2Inf and its Comprobantes_Fact_Tipos2 navigation.
 * Comprobantes_Fact_Tipos1 is the opposite side, holding the types that refer to this one.
 * Vouchers, suppliers and supplier vouchers reach it through the collections. The only logic is
 * FacturaElectronica, which is derived from DescFiscal.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;

    public class Comprobantes_Fact_Tipos
    {
        /// <summary>
        /// Starts all four collections as empty HashSets so related rows can be added without null
        /// checks.
        /// </summary>
        public Comprobantes_Fact_Tipos()
        {
            this.Comprobantes_Fact_Tipos1 = new HashSet<Comprobantes_Fact_Tipos>();
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }
    
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public Nullable<System.Guid> GuidComprobCierreAgrup { get; set; }
        public string Letra { get; set; }
        public string PuntoVenta { get; set; }
        public Nullable<System.Guid> GuidNumerador { get; set; }
        public Nullable<bool> Discrimina { get; set; }
        public Nullable<bool> ImpuestosRenglon { get; set; }
        public Nullable<bool> ACtaCte { get; set; }
        public Nullable<bool> AnulaDescIVA { get; set; }
        public Nullable<bool> Controlador { get; set; }
        /// <summary>
        /// CantRenglones is a non-nullable int, so it is 0 until assigned. CantCopias and
        /// CantCopias2Inf are nullable.
        /// </summary>
        public int CantRenglones { get; set; }
        public Nullable<int> CantCopias { get; set; }
        public string Reporte { get; set; }
        public Nullable<System.Guid> GuidComprobFactTipo2Inf { get; set; }
        public Nullable<int> CantCopias2Inf { get; set; }
        public string Reporte2Inf { get; set; }
        public Nullable<bool> MarcaFacTipoIVA { get; set; }
        public Nullable<int> IdTipoOrden { get; set; }
        public string MensajeEnFactura { get; set; }
        public Nullable<System.Guid> GuidComprobanteTipo { get; set; }
        public Nullable<System.Guid> GuidMoneda { get; set; }
        public Nullable<System.Guid> GuidSucursal { get; set; }
        public string DescFiscal { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa { get; set; }
        /// <summary>
        /// Comprobantes_Fact_Tipos1 and Comprobantes_Fact_Tipos2 are two sides of one link between
        /// records of this same class: a collection on one side and a single reference on the
        /// other.
        /// </summary>
        public virtual ICollection<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos1 { get; set; }
        public virtual Comprobantes_Fact_Tipos Comprobantes_Fact_Tipos2 { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual Numeradores Numeradores { get; set; }
        public virtual Sucursales Sucursales { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }

        /// <summary>
        /// True whenever DescFiscal is neither null nor empty. A string of only spaces still counts
        /// as set and gives true.
        /// </summary>
        public bool FacturaElectronica
        {
            get
            {
                return !string.IsNullOrEmpty(DescFiscal);
            }
        }
    }
}
