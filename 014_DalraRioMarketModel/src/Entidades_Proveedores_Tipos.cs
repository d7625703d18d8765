/*
 * Lookup of supplier types keyed by an int Id, with a CargaStock flag, audit stamps and the set of
 * suppliers of each type, started empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Entidades_Proveedores_Tipos
    {
        public Entidades_Proveedores_Tipos()
        {
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// CargaStock is a plain bool, so a new type starts with false.
        /// </summary>
        public bool CargaStock { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
    
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
    }
}
