/*
 * Holds one closing row that belongs to a debtor voucher. It carries an amount, tax-base and rate
 * fields, print-order data, and the usual audit columns. A voucher reaches its rows through its
 * Comprobantes_Deudores_Cierres collection, and each row points back through
 * Comprobantes_Deudores. There is no logic here: amounts are stored as given and never recomputed
 * from each other.
 */
namespace DalraRio.Market.Model
{
    using System;

    public class Comprobantes_Deudores_Cierres
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidComprobante { get; set; }
        public System.Guid GuidComprobCierreAgrupa { get; set; }
        public System.Guid GuidComprobCierreDetalle { get; set; }
        /// <summary>
        /// Nullable, so a row can exist without an Iva_Tipos link; in that case the Iva_Tipos
        /// navigation is expected to be null.
        /// </summary>
        public Nullable<int> IdIvaAgrupador { get; set; }
        public string Descripcion { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public Nullable<bool> CierreImpreso { get; set; }
        public Nullable<int> OrdenCierreImpreso { get; set; }
        public Nullable<decimal> BaseImponible { get; set; }
        public Nullable<decimal> Alicuota { get; set; }
        public Nullable<decimal> ImporteSinDcto { get; set; }
        public Nullable<int> IdIvaRefValorExterno { get; set; }
        public Nullable<decimal> ImporteNCDcto { get; set; }
        public Nullable<decimal> CoeficienteCalculoBaseInponible { get; set; }
        public Nullable<decimal> PorcNoReten { get; set; }
        public Nullable<System.DateTime> FecVtoAplicDcto { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Iva_Tipos Iva_Tipos { get; set; }
        public virtual Comprobantes_Deudores Comprobantes_Deudores { get; set; }
    }
}
