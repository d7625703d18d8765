/*
 * Survey items a company defines, placed by Orden and described by Decripcion, each collecting the
 * detail rows that refer to it in a set the constructor starts empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Encuestas_Items
    {
        public Encuestas_Items()
        {
            this.Encuestas_Detalles = new HashSet<Encuestas_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        /// <summary>
        /// Orden is a non-nullable int that defaults to 0, so items created without setting it all
        /// share the same position.
        /// </summary>
        public int Orden { get; set; }
        public string Decripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Encuestas_Detalles> Encuestas_Detalles { get; set; }
    }
}
