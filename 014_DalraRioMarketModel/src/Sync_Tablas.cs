namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Per-table sync bookkeeping.
/// </summary>
public class Sync_Tablas
{
    public int Id { get; set; }
    /// <summary>
    /// Nombre de la tabla
    /// </summary>
    public string Nombre { get; set; }
    /// <summary>
    /// Fecha de la última operación de modificación
    /// </summary>
    public Nullable<System.DateTime> UltFechaModif { get; set; }
    /// <summary>
    /// Última fecha de notificación
    /// </summary>
    public Nullable<System.DateTime> UltFechaNotif { get; set; }
    /// <summary>
    /// Mínima cantidad de operaciones para generar alerta
    /// </summary>
    public Nullable<int> MinAlertaNotif { get; set; }
    /// <summary>
    /// Fecha de modificación
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Usuario de modificación
    /// </summary>
    public System.Guid GuidUsuarioModif { get; set; }

    /// <summary>
    /// Para el proceso de sincronizacion
    /// </summary>
    public int Secuencia { get; set; }
}
}
