/*
 * Branch entity belonging to a company, holding audit and sync fields plus navigation collections
 * to the deposits, vouchers, receipts, cash movements, orders, suppliers and internal transfer
 * notes tied to it. The constructor seeds every collection with an empty HashSet, so a new branch
 * can take children before it is saved. The deletion pair FechaBaja/GuidUsuarioBaja is nullable,
 * while the creation and modification pairs are required values.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Sucursales
    /// </summary>
public class Sucursales
{
    public Sucursales()
    {
        this.Items_Depositos = new HashSet<Items_Depositos>();
        this.Comprobantes_Valores = new HashSet<Comprobantes_Valores>();
        this.Sucursales_Usuarios = new HashSet<Sucursales_Usuarios>();
        this.Comprobantes_Fact_Tipos = new HashSet<Comprobantes_Fact_Tipos>();
        this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
        this.Comprobantes_Recibos = new HashSet<Comprobantes_Recibos>();
        this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
        this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
        this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        this.Remitos_Internos = new HashSet<Remitos_Internos>();
    }

    public System.Guid Guid { get; set; }
    /// <summary>
    /// Key of the owning company, paired with the Empresas navigation property declared below.
    /// </summary>
    public System.Guid GuidEmpresa { get; set; }
    /// <summary>
    /// The branch code is nullable, so a branch can exist without a numeric code.
    /// </summary>
    public Nullable<int> Codigo { get; set; }
    /// <summary>
    /// Nombre de la sucursal
    /// </summary>
    public string Nombre { get; set; }
    /// <summary>
    /// Fecha de alta
    /// </summary>
    public System.DateTime FechaAlta { get; set; }
    /// <summary>
    /// Usuario de alta
    /// </summary>
    public System.Guid GuidUsuarioAlta { get; set; }
    /// <summary>
    /// Fecha de baja
    /// </summary>
    public Nullable<System.DateTime> FechaBaja { get; set; }
    /// <summary>
    /// Usuario de baja
    /// </summary>
    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
    /// <summary>
    /// Fecha de modificacion
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Usuario de modificacion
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
    /// The address key is a non-nullable Guid, so every branch carries an address reference, but
    /// this class declares no navigation property for it.
    /// </summary>
    public System.Guid GuidDireccion { get; set; }
    /// <summary>
    /// Path to a certificate, kept as a plain string; this class neither reads nor checks it.
    /// </summary>
    public string CertificatePath { get; set; }
    /// <summary>
    /// Numero de Ingresos Brutos
    /// </summary>
    public string NroImpositivo { get; set; }

    public virtual Empresas Empresas { get; set; }
    /// <summary>
    /// Deposits of this branch; an internal transfer note refers to two of them, one as origin and
    /// one as destination.
    /// </summary>
    public virtual ICollection<Items_Depositos> Items_Depositos { get; set; }
    public virtual ICollection<Comprobantes_Valores> Comprobantes_Valores { get; set; }
    public virtual ICollection<Sucursales_Usuarios> Sucursales_Usuarios { get; set; }
    public virtual ICollection<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos { get; set; }
    public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
    public virtual ICollection<Comprobantes_Recibos> Comprobantes_Recibos { get; set; }
    public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
    public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
    public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
    /// <summary>
    /// Internal transfer notes issued from this branch; each Remitos_Internos holds a single
    /// Sucursales reference as the other end.
    /// </summary>
    public virtual ICollection<Remitos_Internos> Remitos_Internos { get; set; }
}
}
