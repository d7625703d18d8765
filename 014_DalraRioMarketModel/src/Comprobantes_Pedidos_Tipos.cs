/*
 * Lookup of order types, keyed by an int Id with a description and an ImagenLogo string. Its
 * collection starts empty and lists the orders of that type.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;

    public class Comprobantes_Pedidos_Tipos
    {
        public Comprobantes_Pedidos_Tipos()
        {
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public string ImagenLogo { get; set; }
    
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    }
}
