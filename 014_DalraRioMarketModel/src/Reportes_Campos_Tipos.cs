/*
 * Lookup entity for report field types: an integer Id, a description and the report fields of that
 * type.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public class Reportes_Campos_Tipos
{
    public Reportes_Campos_Tipos()
    {
        this.Reportes_Campos = new HashSet<Reportes_Campos>();
    }

    public int Id { get; set; }
    public string Descripcion { get; set; }

    public virtual ICollection<Reportes_Campos> Reportes_Campos { get; set; }
}
}
