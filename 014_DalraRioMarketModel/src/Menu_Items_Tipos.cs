/*
 * Holds one Menu_Items_Tipos row, an Id with a Descripcion, plus the Menu_Items of that type in a
 * collection that the constructor starts empty.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Menu_Items_Tipos
    {
        public Menu_Items_Tipos()
        {
            this.Menu_Items = new HashSet<Menu_Items>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Menu_Items> Menu_Items { get; set; }
    }
}
