/*
 * Holds one detail row: its item, an optional Cpto item, quantities, lot data, and stock figures
 * for an origin and a destination, each property backed by a private field. The GuidItem and
 * GuidItemCpto setters keep an ItemEnt in step, and Item and ItemCpto read and write that
 * ItemEnt's Descripcion. Derived read-only properties compute available stock as actual minus
 * reserved. They also classify DiasStockDestino against PtoReposicion and DiasStockObjetivo into a
 * text label.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities
{
    public class RemitosInternosDetalleEnt
    {
        #region Atributos privados
        private Guid _Guid;
        private Guid _GuidRemitoInterno;
        private Guid _GuidItem;
        /// <summary>
        /// Starts null and is created by the GuidItem or Item setters when first needed, or
        /// assigned directly through ItemEnt.
        /// </summary>
        private ItemEnt _ItemEnt;
        private string _Descripcion;
        private decimal _Cantidad;
        private bool _Activo;
        private DateTime? _FechaEnvio;
        private Guid? _GuidItemCpto;
        private ItemEnt _ItemCptoEnt;
        private decimal? _CantidadCpto;
        private string _NumeroPartida;
        private decimal? _PrecioCosto;
        private string _Observaciones;
        private decimal? _CantidadRecibida;
        private DateTime _FechaAlta;
        private Guid _GuidUsuarioAlta;
        private string _UsuarioAlta;
        private DateTime? _FechaBaja;
        private Guid? _GuidUsuarioBaja;
        private string _UsuarioBaja;
        private DateTime _FechaModif;
        private Guid _GuidUsuarioModif;
        private string _UsuarioModif;

        /// <summary>
        /// From here on, the stock amounts are nullable and read as 0 by the StockDisponible
        /// properties. The int and decimal day, sale and pallet figures default to 0.
        /// </summary>
        private Guid? _GuidDepositoOrigen;
        private Guid? _GuidDepositoDestino;
        private string _Ubicacion;
        private DateTime? _FechaVtoPartida;
        private decimal? _StockActual;
        private decimal? _StockReservado;
        private Guid? _GuidStockOrigen;
        private decimal? _StockActualDestino;
        private decimal? _StockReservadoDestino;
        /// <summary>
        /// DiasStockObjetivo and PtoReposicion are ints, but AlertaEstado compares them with the
        /// decimal _DiasStockDestino, so each int is widened to decimal before the comparison.
        /// </summary>
        private int _DiasStockObjetivo;
        private int _PtoReposicion;
        private int _UdsPallet;
        private decimal _CantVendida;
        private decimal _CantVendidaDestino;
        private decimal _PromVenta;
        private decimal _PromVentaDestino;
        private decimal _StockRequerido;
        private decimal _StockQuiebre;
        private decimal _DiasStockOrigen;
        private decimal _DiasStockDestino;
        private string _TipoProducto;
        private string _Agrupador;
        private string _CodigoBarra;
        private string _ItemObservaciones;
        private int? _IdEstado;


        #endregion

        #region Propiedades

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public Guid GuidRemitoInterno
        {
            get { return _GuidRemitoInterno; }
            set { _GuidRemitoInterno = value; }
        }

        public Guid GuidItem
        {
            get { return _GuidItem; }
            // Writes the Guid through to _ItemEnt, creating the object when it is absent. For
            // example, GuidItem = X on a new row makes ItemEnt non-null, with Guid X and a null
            // Descripcion.
            set
            {
                _GuidItem = value;
                if (_ItemEnt == null)
                    _ItemEnt = new ItemEnt();
                _ItemEnt.Guid = value;
            }
        }

        public ItemEnt ItemEnt
        {
            get
            {
                return _ItemEnt;
            }
            // Assigning an ItemEnt does not copy its Guid into _GuidItem, so set GuidItem after
            // ItemEnt when both must match.
            set
            {
                _ItemEnt = value;
            }
        }

        public string Item
        {
            // Returns an empty string only when there is no ItemEnt. An ItemEnt created just from
            // GuidItem returns its null Descripcion.
            get { return _ItemEnt != null ? _ItemEnt.Descripcion : string.Empty; }
            // Null or empty text is ignored, so this setter never clears an existing Descripcion.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (_ItemEnt == null)
                        _ItemEnt = new ItemEnt();
                    _ItemEnt.Descripcion = value;
                }
            }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public decimal Cantidad
        {
            get { return _Cantidad; }
            set { _Cantidad = value; }
        }

        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }

        public DateTime? FechaEnvio
        {
            get { return _FechaEnvio; }
            set { _FechaEnvio = value; }
        }

        public Guid? GuidItemCpto
        {
            get { return _GuidItemCpto; }
            // Unlike GuidItem, a null value only clears _GuidItemCpto: _ItemCptoEnt is neither
            // created nor cleared, so it keeps its previous Guid and Descripcion. A non-null value
            // creates the object when it is missing and writes the Guid into it.
            set { _GuidItemCpto = value;
                if (value.HasValue)
                {
                   if (_ItemCptoEnt == null)
                        _ItemCptoEnt = new ItemEnt();
                    _ItemCptoEnt.Guid = value.Value;
                }

            }
        }

        public ItemEnt ItemCptoEnt
        {
            get
            {
                return _ItemCptoEnt;
            }
            // Setting the object leaves _GuidItemCpto unchanged.
            set
            {
                _ItemCptoEnt = value;
            }
        }

        public string ItemCpto
        {
            // Returns an empty string when there is no object; otherwise returns its Descripcion,
            // which may be null.
            get { return _ItemCptoEnt != null ? _ItemCptoEnt.Descripcion : string.Empty; }
            // Ignores null or empty text, just like the Item setter.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (_ItemCptoEnt == null)
                        _ItemCptoEnt = new ItemEnt();
                    _ItemCptoEnt.Descripcion = value;
                }
            }
        }

        public decimal? CantidadCpto
        {
            get { return _CantidadCpto; }
            set { _CantidadCpto = value; }
        }

        public string NumeroPartida
        {
            get { return _NumeroPartida; }
            set { _NumeroPartida = value; }
        }

        public decimal? PrecioCosto
        {
            get { return _PrecioCosto; }
            set { _PrecioCosto = value; }
        }

        public string Observaciones
        {
            get { return _Observaciones; }
            set { _Observaciones = value; }
        }

        public decimal? CantidadRecibida
        {
            get { return _CantidadRecibida; }
            set { _CantidadRecibida = value; }
        }

        public DateTime FechaAlta
        {
            get { return _FechaAlta; }
            set { _FechaAlta = value; }
        }

        public Guid GuidUsuarioAlta
        {
            get { return _GuidUsuarioAlta; }
            set { _GuidUsuarioAlta = value; }
        }

        public string UsuarioAlta
        {
            get { return _UsuarioAlta; }
            set { _UsuarioAlta = value; }
        }

        public DateTime? FechaBaja
        {
            get { return _FechaBaja; }
            set { _FechaBaja = value; }
        }

        public Guid? GuidUsuarioBaja
        {
            get { return _GuidUsuarioBaja; }
            set { _GuidUsuarioBaja = value; }
        }

        public string UsuarioBaja
        {
            get { return _UsuarioBaja; }
            set { _UsuarioBaja = value; }
        }

        public DateTime FechaModif
        {
            get { return _FechaModif; }
            set { _FechaModif = value; }
        }

        public Guid GuidUsuarioModif
        {
            get { return _GuidUsuarioModif; }
            set { _GuidUsuarioModif = value; }
        }

        public string UsuarioModif
        {
            get { return _UsuarioModif; }
            set { _UsuarioModif = value; }
        }

        public Guid? GuidDepositoOrigen
        {
            get { return _GuidDepositoOrigen; }
            set { _GuidDepositoOrigen = value; }
        }

        public Guid? GuidDepositoDestino
        {
            get { return _GuidDepositoDestino; }
            set { _GuidDepositoDestino = value; }
        }

        public string Ubicacion
        {
            get { return _Ubicacion; }
            set { _Ubicacion = value; }
        }

        public DateTime? FechaVtoPartida
        {
            get { return _FechaVtoPartida; }
            set { _FechaVtoPartida = value; }
        }

        public decimal? StockActual
        {
            get { return _StockActual; }
            // The setter only stores the value; StockDisponibleOrigen recomputes from it on every
            // read, so nothing else needs updating here.
            set
            {
                _StockActual = value;

            }
        }

        public decimal? StockReservado
        {
            get { return _StockReservado; }
            set
            {
                _StockReservado = value;

            }
        }

        public Guid? GuidStockOrigen
        {
            get { return _GuidStockOrigen; }
            set { _GuidStockOrigen = value; }
        }

        public decimal StockDisponibleOrigen
        {
            // Null actual or reserved stock counts as 0. Actual 10 and reserved 3 give 7, while
            // actual null and reserved 3 give -3. The result is not clamped, so it goes negative
            // whenever reserved exceeds actual.
            get
            {
                decimal stock = _StockActual.GetValueOrDefault();
                decimal stockRes = _StockReservado.GetValueOrDefault();
                return stock - stockRes;
            }
        }

        public decimal? StockActualDestino
        {
            get { return _StockActualDestino; }
            set { _StockActualDestino = value; }
        }

        public decimal? StockReservadoDestino
        {
            get { return _StockReservadoDestino; }
            set { _StockReservadoDestino = value; }
        }

        public decimal StockDisponibleDestino
        {
            // Applies the same calculation to the destination; for example, StockActualDestino 5
            // with a null StockReservadoDestino gives 5.
            get
            {
                decimal stock = _StockActualDestino.GetValueOrDefault();
                decimal stockRes = _StockReservadoDestino.GetValueOrDefault();
                return stock - stockRes;
            }
        }

        /// <summary>
        /// Typed as object, so it holds whatever is assigned. The list constructor stores its
        /// List&lt;RemitosInternosDetalleEnt&gt; argument here, and readers must cast it back.
        /// </summary>
        public object DepoDestino { get; set; }

        public int DiasStockObjetivo
        {
            get { return _DiasStockObjetivo; }
            set { _DiasStockObjetivo = value; }
        }

        public int PtoReposicion
        {
            get { return _PtoReposicion; }
            set { _PtoReposicion = value; }
        }

        public int UdsPallet
        {
            get { return _UdsPallet; }
            set { _UdsPallet = value; }
        }

        public decimal CantVendida
        {
            get { return _CantVendida; }
            set { _CantVendida = value; }
        }

        public decimal CantVendidaDestino
        {
            get { return _CantVendidaDestino; }
            set { _CantVendidaDestino = value; }
        }

        public decimal PromVenta
        {
            get { return _PromVenta; }
            set { _PromVenta = value; }
        }

        public decimal PromVentaDestino
        {
            get { return _PromVentaDestino; }
            set { _PromVentaDestino = value; }
        }

        public decimal StockRequerido
        {
            get { return _StockRequerido; }
            set { _StockRequerido = value; }
        }

        public decimal StockQuiebre
        {
            get { return _StockQuiebre; }
            set { _StockQuiebre = value; }
        }

        public decimal DiasStockOrigen
        {
            get { return _DiasStockOrigen; }
            set { _DiasStockOrigen = value; }
        }

        public decimal DiasStockDestino
        {
            get { return _DiasStockDestino; }
            set { _DiasStockDestino = value; }
        }

        public string TipoProducto
        {
            get { return _TipoProducto; }
            set { _TipoProducto = value; }
        }

        public string Agrupador
        {
            get { return _Agrupador; }
            set { _Agrupador = value; }
        }

        public string CodigoBarra
        {
            get { return _CodigoBarra; }
            set { _CodigoBarra = value; }
        }

        public string ItemObservaciones
        {
            get { return _ItemObservaciones; }
            set { _ItemObservaciones = value; }
        }

        public int? IdEstado
        {
            get { return _IdEstado; }
            set { _IdEstado = value; }
        }

        #endregion

        #region PropiedadesDerivadas

        public string Cantidad_N0
        {
            // Formats Cantidad with group separators and no decimals under the current culture;
            // 1234 gives "1,234" under en-US. Fractional parts are rounded away in the text only,
            // not in Cantidad.
            get { return _Cantidad.ToString("n0"); }
        }

        public string Separador
        {
            // Always a single space, computed on each read, with no setter.
            get { return " "; }
        }

        public string AlertaEstado
        {
            get
            {
                // Branches are tried in order and the first match wins, so StockRequerido 0 gives
                // "Analizar" whatever the day count is.
                if (StockRequerido == 0)
                {
                    return "Analizar";
                }
                else if (_DiasStockDestino <= 2)
                {
                    // Reached when _DiasStockDestino is 2 or less, including 0 and negative
                    // values; for example, 1.5 lands here.
                    return "Alerta Crítica";
                }
                else if (_DiasStockDestino > 2 && _DiasStockDestino <= _PtoReposicion)
                {
                    // Reached for days above 2 up to PtoReposicion. With PtoReposicion 7, a day
                    // count of 4 gives this label. With PtoReposicion 2 or less, this branch can
                    // never match.
                    return "Alerta Traer";
                }
                else if (_DiasStockDestino > _PtoReposicion && _DiasStockDestino <= _DiasStockObjetivo)
                {
                    // Reached for days above PtoReposicion up to DiasStockObjetivo; with
                    // PtoReposicion 7 and DiasStockObjetivo 15, a day count of 10 lands here.
                    return "Nivel Stk Obj.";
                }
                else
                {
                    // Everything else lands here, such as 20 days with DiasStockObjetivo 15. It
                    // also catches any day count above 2 when PtoReposicion and DiasStockObjetivo
                    // are both at their default of 0.
                    return "Sobre Stock";
                }
            }
        }

        #endregion


        #region Constructores
        /// <summary>
        /// Leaves every field at its default: Guids empty, strings and ItemEnt references null,
        /// numbers 0, Activo false and DepoDestino null.
        /// </summary>
        public RemitosInternosDetalleEnt()
        {

        }

        /// <summary>
        /// Sets the same defaults the parameterless constructor already leaves, then stores
        /// depoDest, which may be null, in the object-typed DepoDestino. The list is kept by
        /// reference, not copied.
        /// </summary>
        public RemitosInternosDetalleEnt(List<RemitosInternosDetalleEnt> depoDest)
        {
            _Guid = Guid.Empty;
            _GuidRemitoInterno = Guid.Empty;
            _GuidItem = Guid.Empty;

            _NumeroPartida = null;
            _PrecioCosto = null;
            _Cantidad = 0;
            DepoDestino = depoDest;
        }
        #endregion
    }
}
