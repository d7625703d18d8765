/*
 * Holds one record with a required type key, amounts, dates, bank, card and approval fields, and
 * audit data. It has references to related records and a collection of detail rows, which the
 * constructor starts empty. Unlike the other classes in this set, Activo, GuidUsuarioAlta and
 * GuidUsuarioModif are nullable here. Five trailing properties with explicit backing fields hold
 * an int type id, a type name, two bool flags and a decimal amount; these start at 0, null, false,
 * false and 0.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Valores
{

    public Comprobantes_Valores()
    {

        this.Comprobantes_Recibos_Detalles = new HashSet<Comprobantes_Recibos_Detalles>();

    }


    public System.Guid Guid { get; set; }

    public Nullable<System.Guid> GuidRecibo { get; set; }

    /// <summary>
    /// A required Guid that defaults to Guid.Empty. The separate int IdComprobValorTipo below is
    /// not filled from it by anything in this class.
    /// </summary>
    public System.Guid GuidComprobValorTipo { get; set; }

    public string Numero { get; set; }

    public Nullable<int> Cuotas { get; set; }

    public Nullable<System.DateTime> Fecha { get; set; }

    /// <summary>
    /// Importe, ImporteAUtilizarDeu and ImporteAUtilizarProv are independent decimal? values. No
    /// rule here ties their sum or order to each other.
    /// </summary>
    public Nullable<decimal> Importe { get; set; }

    public Nullable<decimal> ImporteAUtilizarDeu { get; set; }

    public Nullable<decimal> ImporteAUtilizarProv { get; set; }

    public Nullable<decimal> BaseImponibleCalculoReten { get; set; }

    public Nullable<System.Guid> GuidSucursalEgreso { get; set; }

    public Nullable<System.Guid> GuidEntidadCliente { get; set; }

    public Nullable<System.Guid> GuidEntidadProveedor { get; set; }

    public Nullable<System.DateTime> FechaEgreso { get; set; }

    public Nullable<System.DateTime> FechaCobro { get; set; }

    public Nullable<System.Guid> GuidComprobCptoTipoEgreso { get; set; }

    public Nullable<System.Guid> GuidComprobante { get; set; }

    public string Observaciones { get; set; }

    public Nullable<System.Guid> GuidEntidadBanco { get; set; }

    public string SucursalBanco { get; set; }

    public string NumeroCuenta { get; set; }

    public Nullable<System.DateTime> FechaADepositar { get; set; }

    public Nullable<System.DateTime> FechaDeposito { get; set; }

    public Nullable<System.Guid> GuidEntidadBancoDeposito { get; set; }

    public string NumeroCuentaDeposito { get; set; }

    public string NroBoletaDeposito { get; set; }

    public string NombreEndoso { get; set; }

    public string Librador { get; set; }

    public Nullable<int> Clearing { get; set; }

    public string CodPostalValor { get; set; }

    public Nullable<bool> NoALaOrden { get; set; }

    public Nullable<bool> PropioDelCliente { get; set; }

    public Nullable<System.Guid> GuidValorChequeEstado { get; set; }

    public Nullable<decimal> ImporteRetencionTarjeta { get; set; }

    public Nullable<int> CantidadCuotasTarjeta { get; set; }

    public string CodigoAutorizacionTarjeta { get; set; }

    public string CodigoComercioTarjeta { get; set; }

    public Nullable<int> NroResumenTarjeta { get; set; }

    public Nullable<System.DateTime> FecPresentacionTarjeta { get; set; }

    public Nullable<System.Guid> GuidOrdenPago { get; set; }

    public Nullable<System.Guid> GuidRetencion { get; set; }

    public Nullable<System.Guid> GuidComprobCptoTipoIngreso { get; set; }

    public Nullable<System.Guid> GuidSucursal { get; set; }

    public Nullable<System.Guid> GuidComprobanteDeudorNCDcto { get; set; }

    public Nullable<bool> RequiereAutorizacion { get; set; }

    public Nullable<System.DateTime> FechaAutorizado { get; set; }

    public Nullable<System.Guid> GuidUsuarioAutorizo { get; set; }

    public Nullable<System.DateTime> FechaRechazado { get; set; }

    public Nullable<System.Guid> GuidUsuarioRechazo { get; set; }

    public Nullable<int> DiasMoraPago { get; set; }

    public Nullable<decimal> InteresesMoraPago { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public Nullable<System.Guid> GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public Nullable<System.Guid> GuidUsuarioModif { get; set; }

    /// <summary>
    /// Nullable here, so an active test must decide how null counts; Activo == true treats null as
    /// inactive.
    /// </summary>
    public Nullable<bool> Activo { get; set; }

    public int Secuencia { get; set; }



    public virtual Comprobantes_Valores_Tipos Comprobantes_Valores_Tipos { get; set; }

    public virtual Sucursales Sucursales { get; set; }

    /// <summary>
    /// Two references share the Comprobantes_Conceptos_Tipos type and differ only in their suffix.
    /// The class does not pair either of them explicitly with GuidComprobCptoTipoEgreso or
    /// GuidComprobCptoTipoIngreso.
    /// </summary>
    public virtual Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipos { get; set; }

    public virtual Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipos1 { get; set; }

    public virtual ICollection<Comprobantes_Recibos_Detalles> Comprobantes_Recibos_Detalles { get; set; }


    private int _IdComprobValorTipo;
    public int IdComprobValorTipo
    {
        get { return _IdComprobValorTipo; }
        set { _IdComprobValorTipo = value; }
    }

    private string _ComprobValorTipo;
    public string ComprobValorTipo
    {
        get { return _ComprobValorTipo; }
        set { _ComprobValorTipo = value; }
    }

    /// <summary>
    /// Initialized to false, which is the same as the type default. The property only stores and
    /// returns the value.
    /// </summary>
    private bool _Selected = false;
    public bool Selected
    {
        get { return _Selected; }
        set { _Selected = value; }
    }

    /// <summary>
    /// Starts false, and nothing in this class sets it when another property changes, so callers
    /// must set it themselves.
    /// </summary>
    private bool _Changed = false;
    public bool Changed
    {
        get { return _Changed; }
        set { _Changed = value; }
    }

    /// <summary>
    /// A plain decimal starting at 0, not nullable like Importe, so a stored 0 cannot be told apart
    /// from a value that was never set.
    /// </summary>
    private decimal _ImporteAImputar = 0;
    public decimal ImporteAImputar
    {
        get { return _ImporteAImputar; }
        set { _ImporteAImputar = value; }
    }
}

}
