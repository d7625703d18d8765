/*
 * Holds one retention record as a plain data object, with value columns and eight related-record
 * collections. CodigoRetencionTipo is a nullable value kept in a private field. The constructor
 * gives each collection an empty HashSet, so a new instance can be filled without null checks.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Retenciones
    {
        /// <summary>
        /// Backing field for CodigoRetencionTipo; it is null on a new instance, and the class never
        /// derives it from GuidRetencionTipo.
        /// </summary>
        private Nullable<int> _CodigoRetencionTipo;

        public Nullable<int> CodigoRetencionTipo 
        {
            get { return _CodigoRetencionTipo; }
            set { _CodigoRetencionTipo = value; }
        }

        /// <summary>
        /// Entidades_Proveedores, Entidades_Proveedores1 and Entidades_Proveedores2 share one
        /// element type, but each receives its own HashSet, so the three sets are filled
        /// independently. The same holds for the three Comprobantes_Proveedores sets.
        /// </summary>
        public Retenciones()
        {
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Entidades_Proveedores1 = new HashSet<Entidades_Proveedores>();
            this.Entidades_Proveedores2 = new HashSet<Entidades_Proveedores>();
            this.Entidades_Proveedores_IIBB = new HashSet<Entidades_Proveedores_IIBB>();
            this.Retenciones_Detalle = new HashSet<Retenciones_Detalle>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
            this.Comprobantes_Proveedores1 = new HashSet<Comprobantes_Proveedores>();
            this.Comprobantes_Proveedores2 = new HashSet<Comprobantes_Proveedores>();
        }
    
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public System.Guid GuidValorTipo { get; set; }
        public System.Guid GuidRetencionTipo { get; set; }
        /// <summary>
        /// CantCopias and Regimen are nullable, so null marks an unset value, while Codigo and
        /// Secuencia are plain ints that start at 0.
        /// </summary>
        public Nullable<int> CantCopias { get; set; }
        public Nullable<int> Regimen { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        /// <summary>
        /// Public setters let callers swap these collections for others, including null.
        /// </summary>
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores1 { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores2 { get; set; }
        public virtual ICollection<Entidades_Proveedores_IIBB> Entidades_Proveedores_IIBB { get; set; }
        public virtual ICollection<Retenciones_Detalle> Retenciones_Detalle { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores1 { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores2 { get; set; }
    }
}
