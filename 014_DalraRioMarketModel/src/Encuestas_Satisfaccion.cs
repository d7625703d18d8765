/*
 * Lookup of satisfaction levels with a description and audit stamps, plus a collection, empty at
 * construction, of the survey detail rows that use each level.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Encuestas_Satisfaccion
    {
        public Encuestas_Satisfaccion()
        {
            this.Encuestas_Detalles = new HashSet<Encuestas_Detalles>();
        }
    
        /// <summary>
        /// The key is an int rather than the Guid used by the survey records, which matches the int
        /// IdSatisfaccion on Encuestas_Detalles.
        /// </summary>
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
    
        public virtual ICollection<Encuestas_Detalles> Encuestas_Detalles { get; set; }
    }
}
