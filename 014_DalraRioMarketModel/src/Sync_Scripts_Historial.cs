namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Record of a sync script that has been run.
/// </summary>
public class Sync_Scripts_Historial
{
    /// <summary>
    /// Id of script
    /// </summary>
    public int Id { get; set; }
    /// <summary>
    /// Nombre of script
    /// </summary>
    public string Nombre { get; set; }
    /// <summary>
    /// Creation date
    /// </summary>
    public System.DateTime FechaAlta { get; set; }
    /// <summary>
    /// Creation user guid
    /// </summary>
    public System.Guid GuidUsuarioAlta { get; set; }
    /// <summary>
    /// Id of the last script in the series
    /// </summary>
    public Nullable<int> IdUltScript { get; set; }
}
}
