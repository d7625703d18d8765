/*
 * Reservation status lookup: an integer Id and a description, linked to both the employee
 * reservations and the table reservations that carry this status.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Estados de las reservas
    /// </summary>
public class Reservas_Estados
{
    /// <summary>
    /// Both collections start empty, never null, when a status is constructed.
    /// </summary>
    public Reservas_Estados()
    {
        this.Entidades_Empleados_Reservas = new HashSet<Entidades_Empleados_Reservas>();
        this.Mesas_Reservas = new HashSet<Mesas_Reservas>();
    }

    public int Id { get; set; }
    public string Descripcion { get; set; }

    public virtual ICollection<Entidades_Empleados_Reservas> Entidades_Empleados_Reservas { get; set; }
    public virtual ICollection<Mesas_Reservas> Mesas_Reservas { get; set; }
}
}
