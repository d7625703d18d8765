/*
 * Report sheet entity with an Id, name and description, holding the reports that point to it
 * through IdReporteHoja.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public class Reportes_Hojas
{
    public Reportes_Hojas()
    {
        this.Reportes = new HashSet<Reportes>();
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public string Descripcion { get; set; }

    public virtual ICollection<Reportes> Reportes { get; set; }
}
}
