/*
 * Records one Items_Stocks_Audit row: the stock row, depot and item it concerns, an IdConcepto,
 * the Ajuste applied, the StockActual figure, NumeroPartida data, and optional links to a
 * Contable_SubDiarios_Tipos record and a voucher. Unlike most classes here, it has only Alta
 * fields and no Baja, Modif or Activo fields.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Stocks_Audit
    {
        public System.Guid Guid { get; set; }
        public int IdConcepto { get; set; }
        public System.Guid GuidStock { get; set; }
        public System.Guid GuidDeposito { get; set; }
        public System.Guid GuidItem { get; set; }
        public string NumeroPartida { get; set; }
        public Nullable<System.DateTime> FechaVtoPartida { get; set; }
        /// <summary>
        /// Ajuste and StockActual are separate decimals, and nothing here checks that StockActual
        /// matches an earlier figure plus Ajuste.
        /// </summary>
        public decimal Ajuste { get; set; }
        public string Observaciones { get; set; }
        public string Ubicacion { get; set; }
        public decimal StockActual { get; set; }
        public Nullable<decimal> PrecioCostoPartida { get; set; }
        public Nullable<int> IdSubDiarioTipo { get; set; }
        public Nullable<System.Guid> GuidComprobCptoTipo { get; set; }
        public Nullable<System.Guid> GuidComprobante { get; set; }
        public Nullable<System.Guid> GuidComprobanteDetalle { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }
        public virtual Items Items { get; set; }
        public virtual Items_Depositos Items_Depositos { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
        /// <summary>
        /// The Seguridad_Usuarios navigation sits beside GuidUsuarioAlta, which is the only user
        /// Guid in this class.
        /// </summary>
        public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
        public virtual Items_Stocks_Audit_Conceptos Items_Stocks_Audit_Conceptos { get; set; }
    }
}
