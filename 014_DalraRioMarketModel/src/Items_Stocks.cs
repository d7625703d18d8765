/*
 * Represents one stock batch of an item in a deposit, holding its batch number, location, cost,
 * current quantity and audit fields. PartidaUbicacion combines the batch number and the location
 * into one display string. The constructor gives every collection navigation an empty set. The
 * single references (Empresas, Items, Items_Depositos) stay null until assigned.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Items_Stocks
    {
        /// <summary>
        /// Starts at 0. Precio is a plain get/set over this field and is not computed from
        /// CostoPartida or any other member.
        /// </summary>
        private decimal _Precio = 0;
        public decimal Precio { get { return _Precio; } set { _Precio = value; } }

        /// <summary>
        /// Built on every read. The location is appended in parentheses only when it is non-empty.
        /// For example, NumeroPartida "L12" with Ubicacion "A3" gives "L12 (A3)", and an empty or
        /// null Ubicacion gives just "L12". If NumeroPartida is null and Ubicacion is "A3", string
        /// concatenation treats the null as empty and yields " (A3)". If both are null, the result
        /// is null.
        /// </summary>
        public string PartidaUbicacion
        {
            get
            {
                string str = NumeroPartida;
                if (!string.IsNullOrEmpty(Ubicacion))
                {
                    str += string.Format(" ({0})", Ubicacion);
                }
                return str;
            }
        }

        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public Guid GuidDeposito { get; set; }
        public Guid GuidItem { get; set; }
        public string NumeroPartida { get; set; }
        public Nullable<DateTime> FechaVtoPartida { get; set; }
        public string Ubicacion { get; set; }
        public decimal CostoPartida { get; set; }
        /// <summary>
        /// A plain decimal with no checks, so negative or fractional quantities are accepted as
        /// set.
        /// </summary>
        public decimal StockActual { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public System.Int32 Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
        public int Orden { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual Items Items { get; set; }
        public virtual Items_Depositos Items_Depositos { get; set; }
        public virtual ICollection<Precios_Listas_Detalle> Precios_Listas_Detalle { get; set; }
        public virtual ICollection<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        public virtual ICollection<Items_Combos_Detalles> Items_Combos_Detalles { get; set; }
        public virtual ICollection<Comprobantes_Pedidos_Detalles> Comprobantes_Pedidos_Detalles { get; set; }
        public virtual ICollection<Remitos_Internos_Detalle> Remitos_Internos_Detalle { get; set; }
        public virtual ICollection<Ofertas_Detalles> Ofertas_Detalles { get; set; }

        #region Constructor

        /// <summary>
        /// The collections are created as empty sets so that code adding details can call Add
        /// directly. The instance does not share them with any other object.
        /// </summary>
        public Items_Stocks()
        {
            Precios_Listas_Detalle = new HashSet<Precios_Listas_Detalle>();
            Items_Stocks_Audit = new HashSet<Items_Stocks_Audit>();
            Comprobantes_Deudores_Detalles = new HashSet<Comprobantes_Deudores_Detalles>();
            Items_Combos_Detalles = new HashSet<Items_Combos_Detalles>();
            Comprobantes_Pedidos_Detalles = new HashSet<Comprobantes_Pedidos_Detalles>();
            Remitos_Internos_Detalle = new HashSet<Remitos_Internos_Detalle>();
            Ofertas_Detalles = new HashSet<Ofertas_Detalles>();
        }

        #endregion
    }
}
