namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Counter for one company and key. Valor, Incremento and the optional Minimo and Maximo are stored
/// values; this class applies no bounds or stepping itself, so any range check lives wherever
/// numbers are drawn.
/// </summary>
public class Numeradores
{
    public Numeradores()
    {
        // Navigation collections start empty rather than null, so callers can add or enumerate
        // right after construction without a null check.
        this.Comprobantes_Fact_Tipos = new HashSet<Comprobantes_Fact_Tipos>();
        this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
        this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
    }
    /// <summary>
    /// Guid of column
    /// </summary>
    public System.Guid Guid { get; set; }
    /// <summary>
    /// Guid of empresa
    /// </summary>
    public System.Guid GuidEmpresa { get; set; }
    /// <summary>
    /// Clave of numerador
    /// </summary>
    public string Clave { get; set; }
    /// <summary>
    /// Descripcion of numerador
    /// </summary>
    public string Descripcion { get; set; }
    /// <summary>
    /// Valor of numerador
    /// </summary>
    public int Valor { get; set; }
    /// <summary>
    /// Incremento of numerador
    /// </summary>
    public int Incremento { get; set; }
    /// <summary>
    /// Minimo del numerador
    /// </summary>
    public Nullable<int> Minimo { get; set; }
    /// <summary>
    /// Maximo del numerador
    /// </summary>
    public Nullable<int> Maximo { get; set; }
    /// <summary>
    /// Modification date, for internal purposes of sync
    /// </summary>
    public System.DateTime FechaModif { get; set; }
    /// <summary>
    /// Modification user, for internal purposes of sync
    /// </summary>
    public System.Guid GuidUsuarioModif { get; set; }
    /// <summary>
    /// Secuencia, for internal purposes of sync
    /// </summary>
    public int Secuencia { get; set; }

    /// <summary>
    /// The document types and vouchers that draw their numbers from this counter; loaded by Entity
    /// Framework through the virtual property.
    /// </summary>
    public virtual ICollection<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos { get; set; }
    public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
    public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
}
}
