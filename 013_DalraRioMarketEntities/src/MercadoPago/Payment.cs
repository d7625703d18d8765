using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Payment record. All amount fields are decimals, and dates are DateTimeOffset, which
    /// keeps the offset.
    /// </summary>
    public class Payment
    {
        public long Id { get; set; }

        public DateTimeOffset DateCreated { get; set; }

        public DateTimeOffset? DateApproved { get; set; }

        public DateTimeOffset DateLastUpdated { get; set; }

        public DateTimeOffset? MoneyReleaseDate { get; set; }

        public string PaymentMethodId { get; set; }

        public string PaymentTypeId { get; set; }

        public string Status { get; set; }

        public string StatusDetail { get; set; }

        public string CurrencyId { get; set; }

        public string Description { get; set; }

        public long CollectorId { get; set; }

        /// <summary>
        /// Payer
        /// </summary>
        public Payer Payer { get; set; }
        
        /// <summary>
        /// Metadata, AdditionalInfo and Card all use the member-less AdditionalInfo type.
        /// </summary>
        public AdditionalInfo Metadata { get; set; }

        public AdditionalInfo AdditionalInfo { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal TransactionAmount { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal TransactionAmountRefunded { get; set; }

        /// <summary>
        /// decimal
        /// </summary>
        public decimal CouponAmount { get; set; }

        /// <summary>
        /// TransactionDetails
        /// </summary>
        public TransactionDetails TransactionDetails { get; set; }

        /// <summary>
        /// long
        /// </summary>
        public long Installments { get; set; }

        /// <summary>
        /// AdditionalInfo
        /// </summary>
        public AdditionalInfo Card { get; set; }
    }
}
