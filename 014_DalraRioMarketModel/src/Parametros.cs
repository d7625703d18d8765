namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Named setting with a default value stored as a string; callers parse it to the type they need.
/// </summary>
public class Parametros
{
    public Parametros()
    {

    }
    /// <summary>
    /// Parametro Id
    /// </summary>
    public int Id { get; set; }
    /// <summary>
    /// Key of Parametro
    /// </summary>
    public string Clave { get; set; }
    /// <summary>
    /// Description of Parametro
    /// </summary>
    public string Descripcion { get; set; }
    /// <summary>
    /// Default value of Parametro
    /// </summary>
    public string ValorDefault { get; set; }
    /// <summary>
    /// Group of Parametro
    /// </summary>
    public string Grupo { get; set; }
    /// <summary>
    /// Valor modifiable?
    /// </summary>
    public bool PermiteModificar { get; set; }
    /// <summary>
    /// Modification date, for internal purposes of sync
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Modification user, for internal purposes of sync
    /// </summary>
    public System.Guid GuidUsuarioModif { get; set; }
}
}
