/*
 * Holds one Menu_Eventos row, with its Id, texts and Activo flag, plus the collection of
 * Menu_Items linked to it, which the constructor creates empty.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Menu_Eventos
    {
        public Menu_Eventos()
        {
            this.Menu_Items = new HashSet<Menu_Items>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    
        public virtual ICollection<Menu_Items> Menu_Items { get; set; }
    }
}
