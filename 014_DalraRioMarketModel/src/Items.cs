/*
 * Represents one item row as a plain data object. It holds value columns such as identifiers,
 * flags, dates and sizes, single related records as virtual references, and related detail rows as
 * virtual collections. The constructor puts an empty HashSet in every collection, so code that
 * reads or adds to one right after creation does not meet null. StockActual and Precio are
 * ordinary read/write values kept in private fields, and nothing in the class computes them. The
 * class has no logic that keeps the Guid values in step with the matching references.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Items
    {
        /// <summary>
        /// Backing field for StockActual; it starts at 0 because decimal defaults to zero, and
        /// nothing in this class updates it from Items_Stocks.
        /// </summary>
        private decimal _StockActual;
        /// <summary>
        /// Backing field for Precio; it is 0 until set, and this class does not derive it from
        /// Precios_Listas_Detalle.
        /// </summary>
        private decimal _Precio;

        public decimal StockActual
        {
            get { return _StockActual; }
            set { _StockActual = value; }
        }

        public decimal Precio
        {
            get { return _Precio; }
            set { _Precio = value; }
        }

        /// <summary>
        /// Creates one HashSet for each of the fourteen collection properties. A HashSet uses the
        /// element type's equality, so adding the same object twice keeps only one entry.
        /// </summary>
        public Items()
        {
            this.Precios_Listas_Detalle = new HashSet<Precios_Listas_Detalle>();
            this.Items_Stocks = new HashSet<Items_Stocks>();
            this.Items_Stocks_Audit = new HashSet<Items_Stocks_Audit>();
            this.Items_Codigos_Barras = new HashSet<Items_Codigos_Barras>();
            this.Comprobantes_Deudores_Detalles = new HashSet<Comprobantes_Deudores_Detalles>();
            // Items_Composiciones and Items_Composiciones1 share an element type but each gets its
            // own set, so adding to one leaves the other unchanged; the two combo sets below work
            // the same way.
            this.Items_Composiciones = new HashSet<Items_Composiciones>();
            this.Items_Composiciones1 = new HashSet<Items_Composiciones>();
            this.Items_Preferencias = new HashSet<Items_Preferencias>();
            this.Items_Combos_Detalles = new HashSet<Items_Combos_Detalles>();
            this.Items_Combos_Detalles1 = new HashSet<Items_Combos_Detalles>();
            this.Comprobantes_Pedidos_Detalles = new HashSet<Comprobantes_Pedidos_Detalles>();
            this.Comprobantes_Proveedores_Detalles = new HashSet<Comprobantes_Proveedores_Detalles>();
            this.Remitos_Internos_Detalle = new HashSet<Remitos_Internos_Detalle>();
            this.Ofertas_Detalles = new HashSet<Ofertas_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
        public int IdIvaVenta { get; set; }
        public int IdIvaCompra { get; set; }
        /// <summary>
        /// Nullable members such as these start as null on a new instance. The non-nullable int,
        /// bool, Guid and DateTime members start at 0, false, Guid.Empty and DateTime.MinValue.
        /// </summary>
        public Nullable<System.Guid> GuidAgrupador { get; set; }
        public Nullable<System.Guid> GuidCategoria { get; set; }
        public Nullable<System.Guid> GuidFabricante { get; set; }
        public Nullable<decimal> CantidadMinVta { get; set; }
        public Nullable<decimal> CantidadUnidades { get; set; }
        public bool Habilitado { get; set; }
        public Nullable<bool> Heladera { get; set; }
        public string Certificado { get; set; }
        public string Gtin { get; set; }
        public Nullable<System.DateTime> FechaEstado { get; set; }
        public Nullable<int> IdEstado { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public bool Servicio { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
        public int Orden { get; set; }
        public Nullable<bool> MateriaPrima { get; set; }
        public Nullable<bool> QuickAccess { get; set; }
        public Nullable<int> Alto { get; set; }
        public Nullable<int> Ancho { get; set; }
        public Nullable<int> MargenSuperior { get; set; }
        public Nullable<int> MargenIzquierdo { get; set; }
        public string Color { get; set; }
        public Nullable<bool> HasImage { get; set; }
        public string Elaboracion { get; set; }
        public Nullable<System.Guid> GuidChildren { get; set; }
    
        /// <summary>
        /// Single related records start as null, because the constructor does not create them.
        /// </summary>
        public virtual Empresas Empresas { get; set; }
        public virtual Items_Agrupadores Items_Agrupadores { get; set; }
        public virtual Items_Categorias Items_Categorias { get; set; }
        public virtual Items_Estados Items_Estados { get; set; }
        public virtual Items_Fabricantes Items_Fabricantes { get; set; }
        /// <summary>
        /// Iva_Tipos and Iva_Tipos1 are two independent references of the same type and may point
        /// to different records or the same one.
        /// </summary>
        public virtual Iva_Tipos Iva_Tipos { get; set; }
        public virtual Iva_Tipos Iva_Tipos1 { get; set; }
        /// <summary>
        /// The collection properties have public setters, so a caller can replace the constructor's
        /// empty set with another collection, or with null.
        /// </summary>
        public virtual ICollection<Precios_Listas_Detalle> Precios_Listas_Detalle { get; set; }
        public virtual ICollection<Items_Stocks> Items_Stocks { get; set; }
        public virtual ICollection<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
        public virtual ICollection<Items_Codigos_Barras> Items_Codigos_Barras { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        public virtual ICollection<Items_Composiciones> Items_Composiciones { get; set; }
        public virtual ICollection<Items_Composiciones> Items_Composiciones1 { get; set; }
        public virtual ICollection<Items_Preferencias> Items_Preferencias { get; set; }
        public virtual ICollection<Items_Combos_Detalles> Items_Combos_Detalles { get; set; }
        public virtual ICollection<Items_Combos_Detalles> Items_Combos_Detalles1 { get; set; }
        public virtual ICollection<Comprobantes_Pedidos_Detalles> Comprobantes_Pedidos_Detalles { get; set; }
        public virtual ICollection<Comprobantes_Proveedores_Detalles> Comprobantes_Proveedores_Detalles { get; set; }
        public virtual ICollection<Remitos_Internos_Detalle> Remitos_Internos_Detalle { get; set; }
        public virtual ICollection<Ofertas_Detalles> Ofertas_Detalles { get; set; }
    }
}
