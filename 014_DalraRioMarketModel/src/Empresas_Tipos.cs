/*
 * Lookup of company types keyed by an int Id with a description; the constructor starts its
 * Empresas collection as an empty set.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Empresas_Tipos
    {
        public Empresas_Tipos()
        {
            this.Empresas = new HashSet<Empresas>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Empresas> Empresas { get; set; }
    }
}
