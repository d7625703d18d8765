namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Permission that can be granted to roles; Codigo is the value checked by code.
/// </summary>
public class Seguridad_Acciones
{
    public Seguridad_Acciones()
    {
        // Start empty so grants can be added before saving.
        this.Seguridad_Roles_Acciones = new HashSet<Seguridad_Roles_Acciones>();
    }

    public System.Guid Guid { get; set; }
    /// <summary>
    /// Codigo de la accion
    /// </summary>
    public string Codigo { get; set; }
    /// <summary>
    /// Descripcion de la accion
    /// </summary>
    public string Descripcion { get; set; }
    /// <summary>
    /// Activo?
    /// </summary>
    public bool Activo { get; set; }
    /// <summary>
    /// Modification date, for internal purposes of sync
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Secuencia, for internal purposes of sync
    /// </summary>
    public int Secuencia { get; set; }

    /// <summary>
    /// Grants of this action to roles; an inactive grant row keeps the history without granting.
    /// </summary>
    public virtual ICollection<Seguridad_Roles_Acciones> Seguridad_Roles_Acciones { get; set; }
}
}
