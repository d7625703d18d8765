/*
 * Carries one product row with stock, cost and price fields, and derives two valuations by
 * multiplying the current stock by cost and by price. Names and Guids for deposito, agrupador,
 * categoría and fabricante sit side by side as separate fields, and nothing keeps a name in step
 * with its Guid. The fields grouped under Control hold ordering, terminal, printer and bar code
 * values; none of them feeds the two computed properties.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ProductoEnt
    {
        private Guid _Guid;
        private string _Codigo;
        private string _Descripcion;
        private string _Observaciones;
        /// <summary>
        /// Nullable Guids and ids stay null until set, while the non-nullable Guid and decimals
        /// start at Guid.Empty and zero.
        /// </summary>
        private Guid? _GuidDeposito;
        private string _Deposito;
        private string _NumeroPartida;
        private DateTime? _FechaVtoPartida;
        private string _Ubicacion;
        private int? _IdIvaVenta;
        private int? _IdIvaCompra;
        private Guid? _GuidStock;
        private string _Agrupador;
        private Guid? _GuidAgrupador;
        private string _Categoria;
        private Guid? _GuidCategoria;
        private string _Fabricante;
        private Guid? _GuidFabricante;
        private decimal _CantidadMinVta;
        private decimal _CantidadUnidades;
        private bool _Habilitado;
        private decimal _CostoPrev;
        /// <summary>
        /// CostoPrev and PrecioPrev are stored on their own; setting Costo or Precio does not copy
        /// the old value into them.
        /// </summary>
        private decimal _Costo;
        private string _PrecioLista;
        /// <summary>
        /// Porcentaje and Precio are nullable; only Precio is read by the computed properties,
        /// where null counts as zero.
        /// </summary>
        private decimal? _Porcentaje;
        private decimal? _Precio;
        private decimal _PrecioPrev;
        private decimal _StockActual;
        /// <summary>
        /// Cantidad is separate from StockActual; the valuations use StockActual only.
        /// </summary>
        private decimal _Cantidad;
        //Control
        private int _OrdenCategoria;
        private int _OrdenProducto;
        private int _OrdenPresentacion;
        private string _TerminalName;
        private string _PrinterName;
        private Guid? _GuidPrecio;
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime _FechaModif;
        /// <summary>
        /// CodigoBarra is a plain string; nothing here checks or formats it.
        /// </summary>
        private string _CodigoBarra;

        public Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public string Codigo { get { return _Codigo; } set { _Codigo = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public string Observaciones { get { return _Observaciones; } set { _Observaciones = value; } }
        public Guid? GuidDeposito { get { return _GuidDeposito; } set { _GuidDeposito = value; } }
        public string Deposito { get { return _Deposito; } set { _Deposito = value; } }
        public string NumeroPartida { get { return _NumeroPartida; } set { _NumeroPartida = value; } }
        public DateTime? FechaVtoPartida { get { return _FechaVtoPartida; } set { _FechaVtoPartida = value; } }
        public string Ubicacion { get { return _Ubicacion; } set { _Ubicacion = value; } }
        public int? IdIvaVenta { get { return _IdIvaVenta; } set { _IdIvaVenta = value; } }
        public int? IdIvaCompra { get { return _IdIvaCompra; } set { _IdIvaCompra = value; } }
        public Guid? GuidStock { get { return _GuidStock; } set { _GuidStock = value; } }
        public string Agrupador { get { return _Agrupador; } set { _Agrupador = value; } }
        public Guid? GuidAgrupador { get { return _GuidAgrupador; } set { _GuidAgrupador = value; } }
        public string Categoria { get { return _Categoria; } set { _Categoria = value; } }
        public Guid? GuidCategoria { get { return _GuidCategoria; } set { _GuidCategoria = value; } }
        public string Fabricante { get { return _Fabricante; } set { _Fabricante = value; } }
        public Guid? GuidFabricante { get { return _GuidFabricante; } set { _GuidFabricante = value; } }
        public decimal CantidadMinVta { get { return _CantidadMinVta; } set { _CantidadMinVta = value; } }
        public decimal CantidadUnidades { get { return _CantidadUnidades; } set { _CantidadUnidades = value; } }
        public bool Habilitado { get { return _Habilitado; } set { _Habilitado = value; } }
        public decimal CostoPrev { get { return _CostoPrev; } set { _CostoPrev = value; } }
        public decimal Costo { get { return _Costo; } set { _Costo = value; } }
        public string PrecioLista { get { return _PrecioLista; } set { _PrecioLista = value; } }
        public decimal? Porcentaje { get { return _Porcentaje; } set { _Porcentaje = value; } }
        public decimal? Precio { get { return _Precio; } set { _Precio = value; } }
        public decimal PrecioPrev { get { return _PrecioPrev; } set { _PrecioPrev = value; } }
        public decimal StockActual { get { return _StockActual; } set { _StockActual = value; } }
        public decimal Cantidad { get { return _Cantidad; } set { _Cantidad = value; } }
        //Control
        public int OrdenCategoria { get { return _OrdenCategoria; } set { _OrdenCategoria = value; } }
        public int OrdenProducto { get { return _OrdenProducto; } set { _OrdenProducto = value; } }
        public int OrdenPresentacion { get { return _OrdenPresentacion; } set { _OrdenPresentacion = value; } }
        public string TerminalName { get { return _TerminalName; } set { _TerminalName = value; } }
        public string PrinterName { get { return _PrinterName; } set { _PrinterName = value; } }
        public Guid? GuidPrecio { get { return _GuidPrecio; } set { _GuidPrecio = value; } }
        public DateTime FechaModif { get { return _FechaModif; } set { _FechaModif = value; } }
        public string CodigoBarra { get { return _CodigoBarra; } set { _CodigoBarra = value; } }

        /// <summary>
        /// Reads the fields at call time, e.g. Costo 12.5 and StockActual 4 give 50; a negative
        /// StockActual gives a negative value.
        /// </summary>
        public decimal CostoValorizado { get { return _Costo * _StockActual; } }
        /// <summary>
        /// A null Precio counts as zero, so Precio null and StockActual 4 give 0, while Precio 20
        /// gives 80.
        /// </summary>
        public decimal PrecioValorizado { get { return _Precio.GetValueOrDefault() * _StockActual; } }
    }
}
