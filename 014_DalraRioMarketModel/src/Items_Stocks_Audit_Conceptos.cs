/*
 * Int-keyed Items_Stocks_Audit_Conceptos lookup with a Descripcion, a Manual flag and its audit
 * rows, which are kept in a HashSet that starts empty.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Items_Stocks_Audit_Conceptos
    {
        public Items_Stocks_Audit_Conceptos()
        {
            this.Items_Stocks_Audit = new HashSet<Items_Stocks_Audit>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public bool Manual { get; set; }
    
        public virtual ICollection<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
    }
}
