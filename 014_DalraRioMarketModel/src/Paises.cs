/*
 * Country entity with an integer Id and name, which owns the set of provinces belonging to it.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public class Paises
{
    public Paises()
    {
        this.Provincias = new HashSet<Provincias>();
    }

    public int Id { get; set; }
    public string Nombre { get; set; }

    public virtual ICollection<Provincias> Provincias { get; set; }
}
}
