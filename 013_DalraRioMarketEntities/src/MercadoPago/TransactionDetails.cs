namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Amount breakdown of a payment. Like the amounts on Payment, every value is a long integer.
    /// </summary>
    public class TransactionDetails
    {
        /// <summary>
        /// long
        /// </summary>
        public long NetReceivedAmount { get; set; }

        /// <summary>
        /// long
        /// </summary>
        public long TotalPaidAmount { get; set; }

        /// <summary>
        /// long
        /// </summary>
        public long OverpaidAmount { get; set; }

        /// <summary>
        /// long
        /// </summary>
        public long InstallmentAmount { get; set; }
    }
}
