/*
 * Holds one record as plain properties. It carries Guid keys to related records, amounts, dates,
 * flags and audit fields. It also has typed references to those related records and two
 * collections of child rows. The constructor fills both collections with empty HashSet instances,
 * so a new object can take children at once without a null check. Nothing here checks values or
 * keeps a key in step with its matching reference, so the code that fills or saves the object must
 * do that. The four properties at the end use explicit private backing fields but behave like the
 * auto-properties above them.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Proveedores
{

    /// <summary>
    /// Only the two child collections are set here. Every other property keeps its type default:
    /// Guid keys start as Guid.Empty, DateTime fields as DateTime.MinValue, Activo and Secuencia as
    /// false and 0, and every Nullable field as null.
    /// </summary>
    public Comprobantes_Proveedores()
    {

        this.Comprobantes_Proveedores_Detalles = new HashSet<Comprobantes_Proveedores_Detalles>();

        this.Comprobantes_Proveedores_Cierres = new HashSet<Comprobantes_Proveedores_Cierres>();

    }


    public System.Guid Guid { get; set; }

    public System.Guid GuidEmpresa { get; set; }

    /// <summary>
    /// Nullable, so a record may carry no value here; code reading it must test HasValue before
    /// using Value.
    /// </summary>
    public Nullable<System.Guid> GuidSucursal { get; set; }

    public int IdSubDiarioTipo { get; set; }

    public System.Guid GuidEntidadProveedor { get; set; }

    public string IdContribuyente { get; set; }

    public Nullable<System.Guid> GuidComprobanteTipo { get; set; }

    public string NroComprobante { get; set; }

    public string NroRemito { get; set; }

    public Nullable<System.DateTime> FecComprob { get; set; }

    public Nullable<System.DateTime> FechaContabiliza { get; set; }

    public Nullable<System.Guid> GuidNumerador { get; set; }

    public Nullable<System.Guid> GuidComprobCierreAgrup { get; set; }

    public Nullable<System.Guid> GuidComprobFactTipo { get; set; }

    public Nullable<System.Guid> GuidComprobCondPago { get; set; }

    public Nullable<System.Guid> GuidComprobCptoTipo { get; set; }

    /// <summary>
    /// Held as int? with no range check, so null and any int value are accepted exactly as set.
    /// </summary>
    public Nullable<int> SignoOperacion { get; set; }

    public Nullable<decimal> Costo { get; set; }

    public Nullable<decimal> Subtotal { get; set; }

    public Nullable<decimal> Descuento { get; set; }

    /// <summary>
    /// Every amount field here is decimal?, so a missing amount is null rather than 0. Sums must
    /// treat null explicitly, because lifted arithmetic gives null: 5m + null yields null, not 5.
    /// </summary>
    public Nullable<decimal> Total { get; set; }

    public Nullable<decimal> TotalSinImpuestos { get; set; }

    public Nullable<System.Guid> GuidDeposito { get; set; }

    public Nullable<System.Guid> GuidMoneda { get; set; }

    public Nullable<decimal> Cotizacion { get; set; }

    public Nullable<decimal> CoeficienteDeRelacion { get; set; }

    public string Observaciones { get; set; }

    public Nullable<System.Guid> GuidRetencionGan { get; set; }

    public Nullable<System.Guid> GuidRetencionIB { get; set; }

    public Nullable<System.Guid> GuidRetencionSUSS { get; set; }

    public Nullable<System.Guid> GuidGastoTipoDecJuradaIva { get; set; }

    public Nullable<System.DateTime> FechaAnulado { get; set; }

    public Nullable<System.Guid> GuidUsuarioAnulado { get; set; }

    /// <summary>
    /// A nullable bool has three states. A test such as Anulado == true treats null the same as
    /// false. It is kept separately from Activo, which is a plain bool.
    /// </summary>
    public Nullable<bool> Anulado { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    /// <summary>
    /// A plain bool, so a freshly built object reads false here until something sets it.
    /// </summary>
    public bool Activo { get; set; }

    public int Secuencia { get; set; }

    public Nullable<System.DateTime> FechaEnvio { get; set; }



    public virtual Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa { get; set; }

    public virtual Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipos { get; set; }

    public virtual Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pagos { get; set; }

    public virtual Comprobantes_Fact_Tipos Comprobantes_Fact_Tipos { get; set; }

    public virtual Comprobantes_Tipos Comprobantes_Tipos { get; set; }

    public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }

    public virtual Contribuyentes_Tipos Contribuyentes_Tipos { get; set; }

    public virtual ICollection<Comprobantes_Proveedores_Detalles> Comprobantes_Proveedores_Detalles { get; set; }

    public virtual Empresas Empresas { get; set; }

    public virtual Entidades_Proveedores Entidades_Proveedores { get; set; }

    public virtual Gastos_Tipos_Dec_Jurada_Iva Gastos_Tipos_Dec_Jurada_Iva { get; set; }

    public virtual Items_Depositos Items_Depositos { get; set; }

    public virtual Monedas Monedas { get; set; }

    public virtual Numeradores Numeradores { get; set; }

    /// <summary>
    /// Three references share the Retenciones type and differ only in their suffix. Nothing in this
    /// class pairs each one with one of the three GuidRetencion keys.
    /// </summary>
    public virtual Retenciones Retenciones { get; set; }

    public virtual Retenciones Retenciones1 { get; set; }

    public virtual Retenciones Retenciones2 { get; set; }

    public virtual Sucursales Sucursales { get; set; }

    public virtual ICollection<Comprobantes_Proveedores_Cierres> Comprobantes_Proveedores_Cierres { get; set; }


    /// <summary>
    /// Left unset, the backing field is null. The property below reads and writes it directly with
    /// no check or conversion.
    /// </summary>
    private decimal? _PorcentajeAAplicar;
    public decimal? PorcentajeAAplicar
    {
        get { return _PorcentajeAAplicar; }
        set { _PorcentajeAAplicar = value; }
    }

    private System.Guid? _GuidComprobCierreDetAplica;
    public System.Guid? GuidComprobCierreDetAplica
    {
        get { return _GuidComprobCierreDetAplica; }
        set { _GuidComprobCierreDetAplica = value; }
    }

    private bool? _EsDeImportacion;
    public bool? EsDeImportacion
    {
        get { return _EsDeImportacion; }
        set { _EsDeImportacion = value; }
    }

    private string _DespachoDeImportacion;
    public string DespachoDeImportacion
    {
        get { return _DespachoDeImportacion; }
        set { _DespachoDeImportacion = value; }
    }
}

}
