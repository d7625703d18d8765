/*
 * Province entity with an integer Id, a name, a tax code and a country key, which links to its
 * country, its localities and the addresses located in it.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public class Provincias
{
    /// <summary>
    /// Both collections start as empty HashSets, so children can be added without a null check.
    /// </summary>
    public Provincias()
    {
        this.Localidades = new HashSet<Localidades>();
        this.Entidades_Direcciones = new HashSet<Entidades_Direcciones>();
    }

    public int Id { get; set; }
    public string Nombre { get; set; }
    public int IdPais { get; set; }
    public string CodImpositivo { get; set; }

    public virtual ICollection<Localidades> Localidades { get; set; }
    public virtual Paises Paises { get; set; }
    public virtual ICollection<Entidades_Direcciones> Entidades_Direcciones { get; set; }
}
}
