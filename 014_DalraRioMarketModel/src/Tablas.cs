/*
 * Table entity holding an integer Id, a name and an optional last-update time, with the contacts
 * that reference it.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public class Tablas
{
    public Tablas()
    {
        this.Contactos = new HashSet<Contactos>();
    }

    public int Id { get; set; }
    public string Nombre { get; set; }
    public Nullable<System.DateTime> LastUpdate { get; set; }

    public virtual ICollection<Contactos> Contactos { get; set; }
}
}
