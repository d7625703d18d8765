/*
 * Holds decimal totals split by payment kind, each starting at 0. SumarTotales adds another
 * instance into this one, so a running total can be built by summing one instance after another
 * into a single accumulator.
 */
namespace DalraRio.Market.Entities.Common
{
    public class TotalesEnt
    {
        public string MedioPago { get; set; }
        private decimal dTotalEfectivo = 0;
        public decimal TotalEfectivo { get => dTotalEfectivo; set => dTotalEfectivo = value; }
        private decimal dTotalMercadoPago = 0;
        public decimal TotalMercadoPago { get => dTotalMercadoPago; set => dTotalMercadoPago = value; }
        private decimal dTotalTarjetas = 0;
        public decimal TotalTarjetas { get => dTotalTarjetas; set => dTotalTarjetas = value; }
        private decimal dTotalPedidosYa = 0;
        public decimal TotalPedidosYa { get => dTotalPedidosYa; set => dTotalPedidosYa = value; }
        private decimal dTotalCuentaDNI = 0;
        public decimal TotalCuentaDNI { get => dTotalCuentaDNI; set => dTotalCuentaDNI = value; }
        private decimal dTotalVoucher = 0;
        public decimal TotalVoucher { get => dTotalVoucher; set => dTotalVoucher = value; }
        private decimal dTotalOtros = 0;
        public decimal TotalOtros { get => dTotalOtros; set => dTotalOtros = value; }

        /// <summary>
        /// Adds each of the argument's seven totals into the matching field of this instance.
        /// MedioPago is left unchanged, and the argument itself is not modified. A null argument
        /// throws NullReferenceException. Example: TotalEfectivo 100 plus an argument with 50 gives
        /// 150.
        /// </summary>
        public void SumarTotales(TotalesEnt totales)
        {
            this.dTotalEfectivo += totales.TotalEfectivo;
            this.dTotalCuentaDNI += totales.TotalCuentaDNI;
            this.dTotalMercadoPago += totales.TotalMercadoPago;
            this.dTotalPedidosYa += totales.TotalPedidosYa;
            this.dTotalTarjetas += totales.TotalTarjetas;
            this.dTotalVoucher += totales.dTotalVoucher;
            this.dTotalOtros += totales.TotalOtros;
        }
    }
}
