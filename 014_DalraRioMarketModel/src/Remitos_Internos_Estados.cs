using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Estados de remitos internos
    /// </summary>
    public class Remitos_Internos_Estados
    {
        /// <summary>
        /// Lookup of transfer states. Both collections start empty.
        /// </summary>
        public Remitos_Internos_Estados()
        {
            this.Remitos_Internos = new HashSet<Remitos_Internos>();
            this.Remitos_Internos1 = new HashSet<Remitos_Internos>();
        }

        /// <summary>
        /// Id de estado
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Descripcion del estado
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Transfers whose current state is this one, and transfers whose previous state is this
        /// one; each maps to its own foreign key.
        /// </summary>
        public virtual ICollection<Remitos_Internos> Remitos_Internos { get; set; }
        public virtual ICollection<Remitos_Internos> Remitos_Internos1 { get; set; }
    }
}
