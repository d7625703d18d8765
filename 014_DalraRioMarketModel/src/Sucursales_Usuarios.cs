namespace DalraRio.Market.Model
{
    using System;
    
    
    /// <summary>
    /// Sucursales habilitadas para los usuarios
    /// </summary>
public class Sucursales_Usuarios
{
    /// <summary>
    /// Guid of sucursal_usuario
    /// </summary>
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Guid de usuario
    /// </summary>
    public System.Guid GuidUsuario { get; set; }
    /// <summary>
    /// Guid of the sucursal related
    /// </summary>
    public System.Guid GuidSucursal { get; set; }
    /// <summary>
    /// Creation Date
    /// </summary>
    public System.DateTime FechaAlta { get; set; }
    /// <summary>
    /// Creation user
    /// </summary>
    public System.Guid GuidUsuarioAlta { get; set; }
    /// <summary>
    /// Delete date
    /// </summary>
    public Nullable<System.DateTime> FechaBaja { get; set; }
    /// <summary>
    /// Delete user
    /// </summary>
    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
    /// <summary>
    /// Modification date
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Modification user
    /// </summary>
    public System.Guid GuidUsuarioModif { get; set; }
    /// <summary>
    /// Active?
    /// </summary>
    public bool Activo { get; set; }

    /// <summary>
    /// Four navigations to the same user type: one for GuidUsuario and one each for the creation,
    /// removal and modification user columns; which is which depends on the mapping.
    /// </summary>
    public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
    public virtual Seguridad_Usuarios Seguridad_Usuarios1 { get; set; }
    public virtual Seguridad_Usuarios Seguridad_Usuarios2 { get; set; }
    public virtual Seguridad_Usuarios Seguridad_Usuarios3 { get; set; }
    /// <summary>
    /// Branch matching GuidSucursal.
    /// </summary>
    public virtual Sucursales Sucursales { get; set; }
}
}
