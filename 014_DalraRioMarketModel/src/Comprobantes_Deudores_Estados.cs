/*
 * Lookup of debtor voucher states, made of an int Id and a description. Its collection starts as
 * an empty HashSet of the vouchers in that state.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;

    public class Comprobantes_Deudores_Estados
    {
        public Comprobantes_Deudores_Estados()
        {
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
    }
}
