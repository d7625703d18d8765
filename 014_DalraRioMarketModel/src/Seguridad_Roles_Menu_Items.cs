namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Link row granting a menu item to a role, with its own removal and modification audit.
/// </summary>
public class Seguridad_Roles_Menu_Items
{
    public Seguridad_Roles_Menu_Items()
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
    /// Guid del item de menu
    /// </summary>
    public System.Guid GuidMenuItem { get; set; }
    /// <summary>
    /// Fecha de modificacion
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Guid usuario modif
    /// </summary>
    public Nullable<System.Guid> GuidUsuarioModif { get; set; }
    /// <summary>
    /// Fecha de baja
    /// </summary>
    public Nullable<System.DateTime> FechaBaja { get; set; }
    /// <summary>
    /// Guid usuario baja
    /// </summary>
    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
    /// <summary>
    /// Activo?
    /// </summary>
    public bool Activo { get; set; }

    /// <summary>
    /// Navigations matching GuidMenuItem and GuidRol.
    /// </summary>
    public virtual Menu_Items Menu_Items { get; set; }
    public virtual Seguridad_Roles Seguridad_Roles { get; set; }
}
}
