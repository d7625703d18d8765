namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Amount breakdown of a payment. Like the amounts on Payment, every value is a decimal.
    /// </summary>
    public class TransactionDetails
    {
        /// <summary>
        /// decimal
        /// </summary>
        public decimal NetReceivedAmount { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal TotalPaidAmount { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal OverpaidAmount { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal InstallmentAmount { get; set; }
    }
}
