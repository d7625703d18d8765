/*
 * Holds one Mesas_Sectores row keyed by a Guid, with its Empresas reference, a Descripcion, an
 * Exterior flag, audit fields and Secuencia, plus the collection of Mesas linked to it.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Mesas_Sectores
    {
        /// <summary>
        /// Mesas starts as an empty HashSet, so callers can add Mesas to a new Mesas_Sectores
        /// without a null check.
        /// </summary>
        public Mesas_Sectores()
        {
            this.Mesas = new HashSet<Mesas>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public bool Exterior { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Mesas> Mesas { get; set; }
    }
}
