using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
/// <summary>
/// Role that groups actions, menu items and users.
/// </summary>
public class Seguridad_Roles
{
    public Seguridad_Roles()
    {
        // All three link sets start empty so a new role can be wired up before it is saved.
        this.Seguridad_Roles_Acciones = new HashSet<Seguridad_Roles_Acciones>();
        this.Seguridad_Roles_Menu_Items = new HashSet<Seguridad_Roles_Menu_Items>();
        this.Seguridad_Usuarios_Roles = new HashSet<Seguridad_Usuarios_Roles>();
    }
    /// <summary>
    /// Identificador único de rol
    /// </summary>
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Nombre del rol
    /// </summary>
    public string Nombre { get; set; }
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
    /// IdEmpresa
    /// </summary>
    public Nullable<int> IdEmpresa { get; set; }

    /// <summary>
    /// Links to actions, menu items and users; each link row has its own Activo flag, so a row
    /// being present does not by itself mean access.
    /// </summary>
    public virtual ICollection<Seguridad_Roles_Acciones> Seguridad_Roles_Acciones { get; set; }
    public virtual ICollection<Seguridad_Roles_Menu_Items> Seguridad_Roles_Menu_Items { get; set; }
    public virtual ICollection<Seguridad_Usuarios_Roles> Seguridad_Usuarios_Roles { get; set; }
}
}
