/*
 * Lookup of log types, made of an int Id and a description. Its collection starts as an empty
 * HashSet of the log rows of that type.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;

    public class Comprobantes_Deudores_Logs_Tipos
    {
        public Comprobantes_Deudores_Logs_Tipos()
        {
            this.Comprobantes_Deudores_Logs = new HashSet<Comprobantes_Deudores_Logs>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Comprobantes_Deudores_Logs> Comprobantes_Deudores_Logs { get; set; }
    }
}
