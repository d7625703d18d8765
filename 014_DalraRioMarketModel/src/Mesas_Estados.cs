/*
 * Holds one Mesas_Estados row: an int Id with Descripcion, audit fields, Activo and Secuencia,
 * plus the collection of Mesas entities linked to it.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Mesas_Estados
    {
        /// <summary>
        /// The collection starts empty, so a new Mesas_Estados can take Mesas before it is saved.
        /// </summary>
        public Mesas_Estados()
        {
            this.Mesas = new HashSet<Mesas>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Mesas> Mesas { get; set; }
    }
}
