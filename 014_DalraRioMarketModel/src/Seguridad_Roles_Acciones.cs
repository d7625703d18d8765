namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Link row granting one action to one role.
/// </summary>
public class Seguridad_Roles_Acciones
{
    public Seguridad_Roles_Acciones()
    {

    }
    /// <summary>
    /// Guid de asociación
    /// </summary>
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Guid del rol
    /// </summary>
    public System.Guid GuidRol { get; set; }
    /// <summary>
    /// Guid de la acción
    /// </summary>
    public System.Guid GuidAccion { get; set; }
    /// <summary>
    /// Activo?
    /// </summary>
    public bool Activo { get; set; }
    /// <summary>
    /// Fecha de modificación
    /// </summary>
    public System.DateTime FechaModif { get; set; }

    /// <summary>
    /// Navigations matching GuidAccion and GuidRol.
    /// </summary>
    public virtual Seguridad_Acciones Seguridad_Acciones { get; set; }
    public virtual Seguridad_Roles Seguridad_Roles { get; set; }
}
}
