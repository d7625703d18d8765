/*
 * Int-keyed Items_Estados lookup with a Descripcion and the Items that use it, kept in a
 * collection that starts as an empty HashSet.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Items_Estados
    {
        public Items_Estados()
        {
            this.Items = new HashSet<Items>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Items> Items { get; set; }
    }
}
