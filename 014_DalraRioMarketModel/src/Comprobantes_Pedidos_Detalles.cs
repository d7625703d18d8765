/*
 * Holds one order line with its item, optional stock and offer, quantity, price, line percentage,
 * combo flag and audit columns. It points back to its order through Comprobantes_Pedidos. It has
 * no computed totals, so any pricing using PorcRenglon is worked out elsewhere.
 */
namespace DalraRio.Market.Model
{
    using System;

    public class Comprobantes_Pedidos_Detalles
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidComprobPedido { get; set; }
        /// <summary>
        /// Required here, while the debtor voucher line keeps GuidItem nullable.
        /// </summary>
        public System.Guid GuidItem { get; set; }
        public Nullable<System.Guid> GuidStock { get; set; }
        public decimal Cantidad { get; set; }
        public Nullable<decimal> Precio { get; set; }
        public Nullable<decimal> PorcRenglon { get; set; }
        public Nullable<System.Guid> GuidOferta { get; set; }
        public Nullable<bool> EsCombo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Items Items { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
        public virtual Comprobantes_Pedidos Comprobantes_Pedidos { get; set; }
    }
}
