namespace DalraRio.Market.Model
{
    using System;
    
/// <summary>
/// Link row assigning a role to a user; Activo decides whether the link currently counts.
/// </summary>
public class Seguridad_Usuarios_Roles
{
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Guid del usuario
    /// </summary>
    public System.Guid GuidUsuario { get; set; }
    /// <summary>
    /// Guid del rol
    /// </summary>
    public System.Guid GuidRol { get; set; }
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
    /// Fecha de envio
    /// </summary>
    public Nullable<System.DateTime> FechaEnvio { get; set; }

    /// <summary>
    /// Navigations matching GuidRol and GuidUsuario.
    /// </summary>
    public virtual Seguridad_Roles Seguridad_Roles { get; set; }
    public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
}
}
