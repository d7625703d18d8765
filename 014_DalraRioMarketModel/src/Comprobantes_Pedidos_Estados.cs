/*
 * Lookup of order states, keyed by an int Id with a description. Comprobantes_Pedidos starts as an
 * empty set of the orders in that state.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;

    public class Comprobantes_Pedidos_Estados
    {
        public Comprobantes_Pedidos_Estados()
        {
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    }
}
