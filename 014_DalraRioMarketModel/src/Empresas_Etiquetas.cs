/*
 * Label lookup keyed by an int Id with a description; its Empresas collection starts as an empty
 * set.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    public partial class Empresas_Etiquetas
    {
        public Empresas_Etiquetas()
        {
            this.Empresas = new HashSet<Empresas>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
    
        public virtual ICollection<Empresas> Empresas { get; set; }
    }
}
