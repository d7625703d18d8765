namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Application user. Every collection starts empty so related rows can be added before the user is
/// saved.
/// </summary>
public class Seguridad_Usuarios
{
    public Seguridad_Usuarios()
    {
        // Numbered copies of one collection type come from separate foreign keys on the related
        // table, such as creation, modification and removal user; the suffix does not say which,
        // so check the mapping before using one.
        this.Bancos_Movimientos_Tipos = new HashSet<Bancos_Movimientos_Tipos>();
        this.Bancos_Movimientos_Tipos1 = new HashSet<Bancos_Movimientos_Tipos>();
        this.Bancos_Movimientos_Tipos2 = new HashSet<Bancos_Movimientos_Tipos>();
        this.Comprobantes_Valores_Cheques_Estados = new HashSet<Comprobantes_Valores_Cheques_Estados>();
        this.Comprobantes_Valores_Cheques_Estados1 = new HashSet<Comprobantes_Valores_Cheques_Estados>();
        this.Comprobantes_Valores_Cheques_Estados2 = new HashSet<Comprobantes_Valores_Cheques_Estados>();
        // Stock audit rows recorded by this user.
        this.Items_Stocks_Audit = new HashSet<Items_Stocks_Audit>();
        this.Seguridad_Usuarios_Roles = new HashSet<Seguridad_Usuarios_Roles>();
        this.Entidades_Empleados = new HashSet<Entidades_Empleados>();
        this.Sucursales_Usuarios = new HashSet<Sucursales_Usuarios>();
        this.Sucursales_Usuarios1 = new HashSet<Sucursales_Usuarios>();
        this.Sucursales_Usuarios2 = new HashSet<Sucursales_Usuarios>();
        this.Sucursales_Usuarios3 = new HashSet<Sucursales_Usuarios>();
        // Each start-empty assignment matches a navigation declared below.
        this.Entidades_Clientes = new HashSet<Entidades_Clientes>();
    }
    /// <summary>
    /// Identificador único del usuario
    /// </summary>
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Nombre del usuario
    /// </summary>
    public string Nombre { get; set; }
    /// <summary>
    /// User name
    /// </summary>
    public string UserName { get; set; }
    /// <summary>
    /// Contraseña
    /// </summary>
    public string Password { get; set; }
    /// <summary>
    /// Email
    /// </summary>
    public string Email { get; set; }
    /// <summary>
    /// Id del sexo
    /// </summary>
    public Nullable<int> IdSexo { get; set; }
    /// <summary>
    /// Fecha de alta
    /// </summary>
    public System.DateTime FechaAlta { get; set; }
    /// <summary>
    /// Guid de usuario alta
    /// </summary>
    public System.Guid GuidUsuarioAlta { get; set; }
    /// <summary>
    /// Fecha de baja
    /// </summary>
    public Nullable<System.DateTime> FechaBaja { get; set; }
    /// <summary>
    /// Guid de usuario baja
    /// </summary>
    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
    /// <summary>
    /// Fecha de modificación
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Guid de usuario de modificación
    /// </summary>
    public System.Guid GuidUsuarioModif { get; set; }
    /// <summary>
    /// Activo?
    /// </summary>
    public bool Activo { get; set; }
    /// <summary>
    /// Secuencia, for internal purposes of sync
    /// </summary>
    public int Secuencia { get; set; }
    /// <summary>
    /// Fecha de envio
    /// </summary>
    public Nullable<System.DateTime> FechaEnviado { get; set; }
    /// <summary>
    /// Guid de la caja
    /// </summary>
    public Nullable<System.Guid> GuidCaja { get; set; }

    /// <summary>
    /// Three navigations for one type, one per user foreign key on that table.
    /// </summary>
    public virtual ICollection<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos { get; set; }
    public virtual ICollection<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos1 { get; set; }
    public virtual ICollection<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos2 { get; set; }
    public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados { get; set; }
    public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados1 { get; set; }
    public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados2 { get; set; }
    public virtual ICollection<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
    public virtual ICollection<Seguridad_Usuarios_Roles> Seguridad_Usuarios_Roles { get; set; }
    public virtual ICollection<Entidades_Empleados> Entidades_Empleados { get; set; }
    /// <summary>
    /// Only one of these four sets follows GuidUsuario, the user's own branch access; the others
    /// follow the audit user columns.
    /// </summary>
    public virtual ICollection<Sucursales_Usuarios> Sucursales_Usuarios { get; set; }
    public virtual ICollection<Sucursales_Usuarios> Sucursales_Usuarios1 { get; set; }
    public virtual ICollection<Sucursales_Usuarios> Sucursales_Usuarios2 { get; set; }
    public virtual ICollection<Sucursales_Usuarios> Sucursales_Usuarios3 { get; set; }
    public virtual ICollection<Entidades_Clientes> Entidades_Clientes { get; set; }
}
}
