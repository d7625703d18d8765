/*
 * Lookup of relation types, made of an int Id and a description. Its collection starts as an empty
 * HashSet of the voucher links of that type.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;

    public class Comprobantes_Deudores_Relacion_Tipos
    {
        public Comprobantes_Deudores_Relacion_Tipos()
        {
            this.Comprobantes_Deudores_Relacion = new HashSet<Comprobantes_Deudores_Relacion>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Comprobantes_Deudores_Relacion> Comprobantes_Deudores_Relacion { get; set; }
    }
}
