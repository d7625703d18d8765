/*
 * Entity class for Vistas_Botones: a label, an image and an event string keyed by an int Id, and
 * linked to grids through Vistas_Grillas_Botones.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Botones
    {
        public Vistas_Botones()
        {
            this.Vistas_Grillas_Botones = new HashSet<Vistas_Grillas_Botones>();
        }
    
        /// <summary>
        /// The key is an int Id, not a Guid like most entities here.
        /// </summary>
        public int Id { get; set; }
        public string Etiqueta { get; set; }
        public string Imagen { get; set; }
        public string Evento { get; set; }
    
        public virtual ICollection<Vistas_Grillas_Botones> Vistas_Grillas_Botones { get; set; }
    }
}
