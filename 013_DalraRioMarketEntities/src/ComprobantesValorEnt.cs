/*
 * Stores the values of one record as get/set properties, most of them plain fields or
 * auto-properties with no checks. Two Guid setters, GuidComprobante and GuidSucursalEgreso, also
 * create the linked ComprobantesDeudorEnt or SucursalEnt when it is missing and copy the Guid into
 * it. SucursalEgreso reads and writes the name through that same SucursalEnt. The remaining logic
 * is read-only: display strings joined from codes and names, the short date, the parts of
 * FechaADepositar with a sortable year-month key, and two texts derived from NoALaOrden. Whichever
 * of a Guid and its linked entity is assigned last decides what the pair holds.
 */
using System;

namespace DalraRio.Market.Entities
{
	public class ComprobantesValorEnt
	{
		private Guid _Guid;
		private Guid? _GuidComprobante;
		/// <summary>
		/// Linked entity kept in step by the GuidComprobante setter, which creates it when missing
		/// and overwrites its Guid, so an object assigned through ComprobanteEnt can have its Guid
		/// changed later.
		/// </summary>
		private ComprobantesDeudorEnt _ComprobanteEnt;
		private Guid? _GuidRecibo;
		private Guid? _GuidOrdenPago;
		private Guid _GuidComprobValorTipo;
		private String _ComprobValorTipo;
		private Decimal? _Numero;
		private Int32? _Cuotas;
		private DateTime? _Fecha;
		private Decimal? _Importe;
		private Decimal? _ImporteAUtilizarDeu;
		private Decimal? _ImporteAUtilizarProv;
		private Decimal? _BaseImponibleCalculoReten;
		private Guid? _GuidSucursalEgreso;
		/// <summary>
		/// Linked branch entity shared by GuidSucursalEgreso, which writes its Guid, and
		/// SucursalEgreso, which writes its Nombre; either setter creates it when it is null.
		/// </summary>
		private SucursalEnt _SucursalEgresoEnt;
		private Guid? _GuidEntidadProveedor;
		private String _EntidadProveedor;
		private Guid? _GuidEntidadCliente;
		private String _EntidadCliente;
		private DateTime? _FechaEgreso;
		private Guid? _GuidComprobCptoTipoEgreso;
		private Guid? _GuidComprobCptoTipoIngreso;
		private String _Observaciones;
		private Guid? _GuidEntidadBanco;
		private String _EntidadesBanco;
		private String _SucursalBanco;
		private String _NumeroCuenta;
		private DateTime? _FechaADepositar;
		private DateTime? _FechaDeposito;
		private Guid? _GuidEntidadBancoDeposito;
		private String _EntidadesBancoDeposito;
		private String _NumeroCuentaDeposito;
		private String _NroBoletaDeposito;
		private String _NombreEndoso;
		private String _Librador;
		private Int32? _Clearing;
		private Boolean? _PropioDelCliente;
		private Guid? _GuidValorChequeEstadoTipo;
		private String _ValorChequeEstadoTipo;
		private Guid? _GuidEntidadDocum;
		private DateTime? _FechaDevolucionDocum;
		private Guid? _GuidValorTarjetaTipo;
		private String _NumeroTarjeta;
		private Decimal? _ImporteRetencionTarjeta;
		private Int32? _CantidadCuotasTarjeta;
		private String _CodigoAutorizacionTarjeta;
		private String _CodigoComercioTarjeta;
		private Int32? _NroResumenTarjeta;
		private DateTime? _FecPresentacionTarjeta;
		private DateTime _FechaAlta;
		private Guid? _GuidUsuarioAlta;
		private String _UsuarioAlta;
		private DateTime? _FechaBaja;
		private Guid? _GuidUsuarioBaja;
		private String _UsuarioBaja;
		private DateTime _FechaModif;
		private Guid? _GuidUsuarioModif;
		private String _UsuarioModif;
		private Boolean? _Activo;
		private int _Secuencia;
		private DateTime? _FechaEnvio;
		private Boolean? _Asignado;
		private DateTime? _FechaCobro;
		private Guid? _GuidCaja;
		private Guid? _GuidBancoMovimientoTipoDebe;
		private Guid? _GuidBancoMovimientoTipoHaber;
		private Int32? _OperacionBancoMovimientoTipo;
		private Int32? _NroOperacionOP;
		private Guid? _GuidComprobanteDeudorNCDcto;
		private Boolean? _RequiereAutorizacion;
		private DateTime? _FechaAutorizado;
		private Guid? _GuidUsuarioAutorizo;
		private DateTime? _FechaRechazado;
		private Guid? _GuidUsuarioRechazo;
		private Int32? _DiasMoraPago;
		private Decimal? _InteresesMoraPago;
		private String _NumeroValorAlfa;
		private Boolean? _NoALaOrden;
		private Guid? _GuidEntidadBancoCuenta;
		private Boolean? _ValorNuevo;
		/// <summary>
		/// Non-nullable, so it starts false, while the nullable Selecion flag declared further down
		/// starts null; the two hold separate values and neither setter touches the other.
		/// </summary>
		private Boolean _Selected;
		private String _NumeroValorNC;
		//Para Remito de Entrega..
		private String _NroRemito;
		private Decimal? _ImporteUsado;
		/// <summary>
		/// Starts at 0 and, being non-nullable, can never be null, unlike ImporteUsado, which
		/// starts null.
		/// </summary>
		private Decimal _ImporteAImputar = 0;
		private string _Informe;
		private int _CantidadCopias = 0;
		private Guid? _GuidNumeradorRetencion;
		private Guid? _GuidRetencion;
        /// <summary>
        /// Starts at 1 rather than null, so a new instance already carries a retention type code
        /// until something overwrites it.
        /// </summary>
        private int? _CodigoRetencionTipo = 1;
		private String _ReporteCheque;
		private String _PagueseA;
        /// <summary>
        /// Also starts at 1 rather than null, so a new instance already has a report id.
        /// </summary>
        private int? _IdReport = 1;
        //Campos Reporte..
        private string _RazonSocialCliente;
		private string _CUITCliente;
		private string _RazonSocialProveedor;
		private string _CUITProveedor;
		private string _RazonSocialBanco;
		private string _RazonSocialBancoDeposito;
		private int? _CodigoCliente;
		private int? _CodigoProveedor;
		private int? _CodigoBanco;
		private Int32? _CodigoSucursal;
		private Guid? _GuidSucursal;
		private String _Sucursal;
		private String _SucursalOP;
		private String _EstadoDelCheque;
		private Guid? _GuidSucursalOP;
		private Int32? _NumeroRecibo;
		private String _strNumeroRecibo;
		private DateTime? _FechaRecibo;
		private Int32? _NumeroOP;
		private String _CodPostalValor;
		private String _Texto1;
		private String _Texto2;
		private String _Texto3;
		private String _Texto4;
		private String _Texto5;
		private Int32? _Orden;
		private Int32? _SubdiarioIng;
		private Int32? _SubdiarioEgr;
		private Boolean? _Selecion;
		private String _UsuarioAutorizo;
		private String _UsuarioRechazo;
        private String _CondicionPago;
        private String _Vendedor;
        private String _TipoCliente;
		private Int32? _NumeroDeAgregado;

        /// <summary>
        /// Only NumeroDeAgregado is set here, so it reads 0 on a new instance; every other nullable
        /// field starts null unless its declaration gives a value.
        /// </summary>
        public ComprobantesValorEnt()
		{
			_NumeroDeAgregado = 0;
		}

		public Guid Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				_Guid = value;
			}

		}

		public Guid? GuidComprobante
		{

			get
			{
				return _GuidComprobante;
			}
			set
			{
				_GuidComprobante = value;
				// Only a value that holds a Guid reaches the linked entity; for null this branch
				// is skipped, so an existing ComprobanteEnt keeps its previous Guid while
				// GuidComprobante reads null.
				if (value.HasValue != null && value.HasValue == true)
				{
					// An existing linked entity is reused and updated in place, so an object
					// assigned earlier through ComprobanteEnt is kept and only its Guid changes.
					if (_ComprobanteEnt == null)
						_ComprobanteEnt = new ComprobantesDeudorEnt();
					_ComprobanteEnt.Guid = value.Value;
				}
			}
		}

		public ComprobantesDeudorEnt ComprobanteEnt
		{
			get
			{
				return _ComprobanteEnt;
			}
			// Replaces the linked entity without touching _GuidComprobante, so GuidComprobante and
			// ComprobanteEnt.Guid can disagree until GuidComprobante is set again.
			set
			{
				_ComprobanteEnt = value;
			}
		}

		public Guid? GuidRecibo
		{

			get
			{
				return _GuidRecibo;
			}
			set
			{
				_GuidRecibo = value;
			}
		}

		public Guid? GuidOrdenPago
		{

			get
			{
				return _GuidOrdenPago;
			}
			set
			{
				_GuidOrdenPago = value;
			}
		}

		/// <summary>
		/// Non-nullable, so an unset type reads as Guid.Empty rather than null.
		/// </summary>
		public Guid GuidComprobValorTipo
		{

			get
			{
				return _GuidComprobValorTipo;
			}
			set
			{
				_GuidComprobValorTipo = value;
			}
		}

		public String ComprobValorTipo
		{

			get
			{
				return _ComprobValorTipo;
			}
			set
			{
				_ComprobValorTipo = value;
			}
		}

		public Decimal? Numero
		{

			get
			{
				return _Numero;
			}
			set
			{
				_Numero = value;
			}
		}

		public Int32? Cuotas
		{

			get
			{
				return _Cuotas;
			}
			set
			{
				_Cuotas = value;
			}
		}

		public DateTime? Fecha
		{

			get
			{
				return _Fecha;
			}
			set
			{
				_Fecha = value;
			}
		}

		public Decimal? Importe
		{

			get
			{
				return _Importe;
			}
			set
			{
				_Importe = value;
			}
		}

		public Decimal? ImporteAUtilizarDeu
		{

			get
			{
				return _ImporteAUtilizarDeu;
			}
			set
			{
				_ImporteAUtilizarDeu = value;
			}
		}

		public Decimal? ImporteAUtilizarProv
		{

			get
			{
				return _ImporteAUtilizarProv;
			}
			set
			{
				_ImporteAUtilizarProv = value;
			}
		}

		public decimal? BaseImponibleCalculoReten
		{

			get
			{
				return _BaseImponibleCalculoReten;
			}
			set
			{
				_BaseImponibleCalculoReten = value;
			}
		}

		public Guid? GuidSucursalEgreso
		{

			get
			{
				return _GuidSucursalEgreso;
			}
			set
			{
				_GuidSucursalEgreso = value;
				// Same rule as GuidComprobante: null is stored in the field but does not reach
				// SucursalEgresoEnt, whose Guid and name stay as they were.
				if (value.HasValue != null && value.HasValue == true)
				{
					if (_SucursalEgresoEnt == null)
						_SucursalEgresoEnt = new SucursalEnt();
					_SucursalEgresoEnt.Guid = value.Value;
				}
			}
		}

		public SucursalEnt SucursalEgresoEnt
		{
			get
			{
				return _SucursalEgresoEnt;
			}
			// Replacing the entity also changes what SucursalEgreso returns, while
			// _GuidSucursalEgreso stays unchanged and may no longer match its Guid.
			set
			{
				_SucursalEgresoEnt = value;
			}
		}

		/// <summary>
		/// Has no field of its own: both accessors go through Nombre on SucursalEgresoEnt.
		/// </summary>
		public String SucursalEgreso
		{

			get
			{
				// Without a linked branch this returns an empty string; with one it returns its
				// Nombre as stored, which can still be null.
				return _SucursalEgresoEnt != null ? _SucursalEgresoEnt.Nombre : string.Empty;
			}
			set
			{
				// A null or empty name is ignored, so this setter cannot clear a name or detach
				// the branch; it only creates the entity when a non-empty name arrives.
				if (!String.IsNullOrEmpty(value))
				{
					if (_SucursalEgresoEnt == null)
						_SucursalEgresoEnt = new SucursalEnt();
					_SucursalEgresoEnt.Nombre = value;
				}
			}
		}

		public Guid? GuidEntidadProveedor { get; set; }

		public String EntidadProveedor { get; set; }
	
		public Guid? GuidEntidadCliente { get; set; }

		public String EntidadCliente { get; set; }
		public DateTime? FechaEgreso { get; set; }
		public Guid? GuidComprobCptoTipoEgreso { get; set; }
		public Guid? GuidComprobCptoTipoIngreso { get; set; }
		public String Observaciones { get; set; }
		public Guid? GuidEntidadBanco { get; set; }
		public String EntidadesBanco { get; set; }
		public String SucursalBanco { get; set; }
		public String NumeroCuenta { get; set; }
		public DateTime? FechaADepositar { get; set; }
		public DateTime? FechaDeposito { get; set; }
		public Guid? GuidEntidadBancoDeposito { get; set; }
		public String EntidadesBancoDeposito { get; set; }
		public String NumeroCuentaDeposito { get; set; }
		public String NroBoletaDeposito { get; set; }
		public String NombreEndoso { get; set; }
		public String Librador { get; set; }
		public Int32? Clearing { get; set; }
		public Boolean? PropioDelCliente { get; set; }
		public Guid? GuidValorChequeEstadoTipo { get; set; }
		public String ValorChequeEstadoTipo { get; set; }
		public Guid? GuidEntidadDocum { get; set; }
		public DateTime? FechaDevolucionDocum { get; set; }
		public Guid? GuidValorTarjetaTipo { get; set; }
		public String NumeroTarjeta { get; set; }
		public Decimal? ImporteRetencionTarjeta { get; set; }
		public Int32? CantidadCuotasTarjeta { get; set; }
		public String CodigoAutorizacionTarjeta { get; set; }
		public String CodigoComercioTarjeta { get; set; }
		public Int32? NroResumenTarjeta { get; set; }
		public DateTime? FecPresentacionTarjeta { get; set; }
		public DateTime FechaAlta { get; set; }
		public Guid? GuidUsuarioAlta { get; set; }
		public String UsuarioAlta { get; set; }
		public DateTime? FechaBaja { get; set; }
		public Guid? GuidUsuarioBaja { get; set; }
		public String UsuarioBaja { get; set; }
		public DateTime FechaModif { get; set; }
		public Guid? GuidUsuarioModif { get; set; }
		public String UsuarioModif { get; set; }
		public Boolean? Activo { get; set; }
		public Int32 Secuencia { get; set; }
		public DateTime? FechaEnvio { get; set; }
		public Boolean? Asignado { get; set; }
		public DateTime? FechaCobro { get; set; }
		
		public Guid? GuidCaja { get; set; }
		public Guid? GuidBancoMovimientoTipoDebe { get; set; }
		public Guid? GuidBancoMovimientoTipoHaber { get; set; }
		public Int32? OperacionBancoMovimientoTipo { get; set; }
		public Int32? NroOperacionOP { get; set; }
		public Guid? GuidComprobanteDeudorNCDcto { get; set; }
		public Boolean? RequiereAutorizacion { get; set; }
		public DateTime? FechaAutorizado { get; set; }
		public Guid? GuidUsuarioAutorizo { get; set; }
		public DateTime? FechaRechazado { get; set; }
		public Guid? GuidUsuarioRechazo { get; set; }
		public Int32? DiasMoraPago { get; set; }
		public Decimal? InteresesMoraPago { get; set; }
		public String NumeroValorAlfa { get; set; }

		public Boolean? NoALaOrden
		{
			get
			{
				return _NoALaOrden;
			}
			set
			{
				_NoALaOrden = value;
			}
		}

		public Guid? GuidEntidadBancoCuenta { get; set; }

		public String FechaCorta
		{
			get
			{
				// Uses the current culture's short date pattern, so the text depends on the thread
				// culture; with no Fecha it returns an empty string.
				return _Fecha.HasValue ? _Fecha.Value.ToShortDateString() : String.Empty;
			}
		}

		/// <summary>
		/// Auto-property with no field declared above; it starts at 0.
		/// </summary>
		public int IdComprobValorTipoAgrupagor { get; set; }

		public Boolean? ValorNuevo
		{
			get
			{
				return _ValorNuevo;
			}
			set
			{
				_ValorNuevo = value;
			}
		}

		public Boolean Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				_Selected = value;
			}
		}

		public String NumeroValorNC
		{
			get
			{
				return _NumeroValorNC;
			}
			set
			{
				_NumeroValorNC = value;
			}
		}

		//Para Remito de Entrega..
		public String NroRemito
		{
			get
			{
				return _NroRemito;
			}
			set
			{
				_NroRemito = value;
			}
		}

		public Decimal? ImporteUsado
		{

			get
			{
				return _ImporteUsado;
			}
			set
			{
				_ImporteUsado = value;
			}
		}

		public Decimal ImporteAImputar
		{

			get
			{
				return _ImporteAImputar;
			}
			set
			{
				_ImporteAImputar = value;
			}
		}

		public String Informe
		{
			get
			{
				return _Informe;
			}
			set
			{
				_Informe = value;
			}
		}

		public Int32 CantidadCopias
		{
			get
			{
				return _CantidadCopias;
			}
			set
			{
				_CantidadCopias = value;
			}
		}

		public Guid? GuidNumeradorRetencion
		{
			get
			{
				return _GuidNumeradorRetencion;
			}
			set
			{
				_GuidNumeradorRetencion = value;
			}
		}

		public Guid? GuidRetencion
		{
			get
			{
				return _GuidRetencion;
			}
			set
			{
				_GuidRetencion = value;
			}
		}

		public int? CodigoRetencionTipo
		{
			get
			{
				return _CodigoRetencionTipo;
			}
			set
			{
				_CodigoRetencionTipo = value;
			}
		}

		public String ReporteCheque
		{
			get
			{
				return _ReporteCheque;
			}
			set
			{
				_ReporteCheque = value;
			}
		}

		public String PagueseA
		{
			get
			{
				return _PagueseA;
			}
			set
			{
				_PagueseA = value;
			}
		}

		public int? IdReport
		{
			get
			{
				return _IdReport;
			}
			set
			{
				_IdReport = value;
			}
		}

        public String RazonSocialCliente
        {
            get
            {
                return _RazonSocialCliente;
            }
            set
            {
                _RazonSocialCliente = value;
            }
        }

        public String CUITCliente
        {
            get
            {
                return _CUITCliente;
            }
            set
            {
                _CUITCliente = value;
            }
        }

        public String RazonSocialProveedor
        {
            get
            {
                return _RazonSocialProveedor;
            }
            set
            {
                _RazonSocialProveedor = value;
            }
        }

        public String CUITProveedor
        {
            get
            {
                return _CUITProveedor;
            }
            set
            {
                _CUITProveedor = value;
            }
        }

        public String RazonSocialBanco
        {
            get
            {
                return _RazonSocialBanco;
            }
            set
            {
                _RazonSocialBanco = value;
            }
        }

        public String RazonSocialBancoDeposito
        {
            get
            {
                return _RazonSocialBancoDeposito;
            }
            set
            {
                _RazonSocialBancoDeposito = value;
            }
        }

        public int? CodigoCliente
        {
            get
            {
                return _CodigoCliente;
            }
            set
            {
                _CodigoCliente = value;
            }
        }

        public int? CodigoProveedor
        {
            get
            {
                return _CodigoProveedor;
            }
            set
            {
                _CodigoProveedor = value;
            }
        }

        public int? CodigoBanco
        {
            get
            {
                return _CodigoBanco;
            }
            set
            {
                _CodigoBanco = value;
            }
        }

		public Int32? CodigoSucursal
		{

			get
			{
				return _CodigoSucursal;
			}
			set
			{
				_CodigoSucursal = value;
			}
		}

		public Guid? GuidSucursal
		{

			get
			{
				return _GuidSucursal;
			}
			set
			{
				_GuidSucursal = value;
			}
		}

		public String Sucursal
		{

			get
			{
				return _Sucursal;
			}
			set
			{
				_Sucursal = value;
			}
		}

        public String SucursalOP
        {
            get
            {
                return _SucursalOP;
            }
            set
            {
                _SucursalOP = value;
            }
        }

        public String EstadoDelCheque
        {
            get
            {
                return _EstadoDelCheque;
            }
            set
            {
                _EstadoDelCheque = value;
            }
        }
        public Guid? GuidSucursalOP
        {

            get
            {
                return _GuidSucursalOP;
            }
            set
            {
                _GuidSucursalOP = value;
            }
        }

        public Int32? NumeroRecibo
        {

            get
            {
                return _NumeroRecibo;
            }
            set
            {
                _NumeroRecibo = value;
            }
        }

        public String strNumeroRecibo
        {

            get
            {
                return _strNumeroRecibo;
            }
            set
            {
                _strNumeroRecibo = value;
            }
        }

        public DateTime? FechaRecibo
        {

            get
            {
                return _FechaRecibo;
            }
            set
            {
                _FechaRecibo = value;
            }
        }

        public Int32? NumeroOP
        {

            get
            {
                return _NumeroOP;
            }
            set
            {
                _NumeroOP = value;
            }
        }

		public String ClienteCodigoRazonSocial 
		{
			get 
			{ 
				// A null CodigoCliente turns into an empty string and a null RazonSocialCliente
				// joins as empty, so the result is never null: code 15 with no name gives "15 - ",
				// and no code with no name gives " - ".
				return CodigoCliente.ToString() + " - " + RazonSocialCliente;
			}
		}

		public String Banco_Codigo_Nombre
		{
			get 
			{
				// Built the same way from CodigoBanco and RazonSocialBanco; for example code 7
				// with a null name gives "7 - ".
				return CodigoBanco.ToString() + " - " + RazonSocialBanco;
			}
		}

		public String Banco_Cuenta_Deposito
		{
			get
			{
				// Joins the deposit bank name and NumeroCuentaDeposito; if either one is null,
				// only the separator and the other part remain.
				return RazonSocialBancoDeposito + " - " + NumeroCuentaDeposito;
			}
		}

		public String CodPostalValor
		{

			get
			{
				return _CodPostalValor;
			}
			set
			{
				_CodPostalValor = value;
			}
		}

		public String Texto1
		{

			get
			{
				return _Texto1;
			}
			set
			{
				_Texto1 = value;
			}
		}

		public String Texto2
		{

			get
			{
				return _Texto2;
			}
			set
			{
				_Texto2 = value;
			}
		}

		public String Texto3
		{

			get
			{
				return _Texto3;
			}
			set
			{
				_Texto3 = value;
			}
		}

		public String Texto4
		{

			get
			{
				return _Texto4;
			}
			set
			{
				_Texto4 = value;
			}
		}

		public String Texto5
		{

			get
			{
				return _Texto5;
			}
			set
			{
				_Texto5 = value;
			}
		}

		public Int32? Orden
		{

			get
			{
				return _Orden;
			}
			set
			{
				_Orden = value;
			}
		}

		public Int32? SubdiarioIng
		{

			get
			{
				return _SubdiarioIng;
			}
			set
			{
				_SubdiarioIng = value;
			}
		}

		public Int32? SubdiarioEgr
		{

			get
			{
				return _SubdiarioEgr;
			}
			set
			{
				_SubdiarioEgr = value;
			}
		}

		public Boolean? Selecion
		{

			get
			{
				return _Selecion;
			}
			set
			{
				_Selecion = value;
			}
		}

		/// <summary>
		/// Year of FechaADepositar, or 0 when there is no date; the month and day properties below
		/// follow the same rule, and since a DateTime never has year, month or day 0, a 0 always
		/// means no date.
		/// </summary>
		public Int32 iFechaADepositarAnio
		{
			get
			{
				return FechaADepositar.HasValue ? FechaADepositar.Value.Year : 0;
			}
		}

		public Int32 iFechaADepositarMes
		{
			get
			{
				return FechaADepositar.HasValue ? FechaADepositar.Value.Month : 0;
			}
		}

        public Int32 iFechaADepositarDia
        {
			get
			{
				return FechaADepositar.HasValue ? FechaADepositar.Value.Day : 0;
			}
		}

		/// <summary>
		/// Builds an integer key from the deposit date's year and month: each year from 2015 to
		/// 2022 gets a base 100 above the previous one, and the month is added to it. For example,
		/// March 2017 gives 1200 + 3 = 1203 and December 2022 gives 1700 + 12 = 1712; because
		/// months never exceed 12, keys inside the table keep calendar order.
		/// </summary>
		public Int32 iFechaADepositarSumAnioMes
		{
			get
			{
				Int32 result = 0;
				switch (iFechaADepositarAnio)
				{
					case 2015:
						result = 1000;
						break;
					case 2016:
						result = 1100;
						break;
					case 2017:
						result = 1200;
						break;
					case 2018:
						result = 1300;
						break;
					case 2019:
						result = 1400;
						break;
					case 2020:
						result = 1500;
						break;
					case 2021:
						result = 1600;
						break;
					case 2022:
						result = 1700;
						break;
					default:
						// Outside 2015 to 2022 the base is year * 100 instead, e.g. 2023 gives 202300
						// + month and 2014 gives 201400 + month. Years after 2022 sort after the
						// table and among themselves; years before 2015 do not line up with it.
						result = iFechaADepositarAnio * 100;
						break;
				}

				// With no FechaADepositar both year and month are 0, so the default branch gives 0
				// * 100 + 0 = 0.
				return result + iFechaADepositarMes;
			}
		}

		public String UsuarioAutorizo
		{
			get
			{
				return _UsuarioAutorizo;
			}
			set
			{
				_UsuarioAutorizo = value;
			}
		}

		public String UsuarioRechazo
		{
			get
			{
				return _UsuarioRechazo;
			}
			set
			{
				_UsuarioRechazo = value;
			}
		}

		public String CondicionPago
		{
			get
			{
				return _CondicionPago;
			}
			set
			{
				_CondicionPago = value;
			}
		}

        public String Vendedor
        {
            get
            {
                return _Vendedor;
            }
            set
            {
                _Vendedor = value;
            }
        }

        public String TipoCliente
		{
			get
			{
				return _TipoCliente;
			}
			set
			{
				_TipoCliente = value;
			}
		}

		/// <summary>
		/// Reads 0 on a new instance because the constructor sets it, but it can still be set to
		/// null afterwards.
		/// </summary>
		public Int32? NumeroDeAgregado
		{
			get
			{
				return _NumeroDeAgregado;
			}
			set
			{
				_NumeroDeAgregado = value;
			}
		}

		public String NoALaOrdenText
		{
			get
			{
				// A null NoALaOrden counts as false and reads "A la Orden"; only an explicit true
				// gives "NO a la Orden".
				return _NoALaOrden.GetValueOrDefault() ? "NO a la Orden" : "A la Orden";
			}
		}

		public String NoALaOrdenTextSI_NO
		{
			get
			{
				// Answers the opposite question from the flag: true gives "NO", while false and
				// null both give "SI".
				return _NoALaOrden.GetValueOrDefault() ? "NO" : "SI";
			}
		}
	}
}
