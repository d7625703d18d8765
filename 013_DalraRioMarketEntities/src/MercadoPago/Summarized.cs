using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Charge totals of a subscription. last_charged_date is non-nullable, so it reads as
    /// DateTime.MinValue when absent.
    /// </summary>
    public class Summarized
    {
        /// <summary>
        /// String
        /// </summary>
        public string semaphore { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        public int charged_quantity { get; set; }

        /// <summary>
        /// float
        /// </summary>
        public double charged_amount { get; set; }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime last_charged_date { get; set; }

        /// <summary>
        /// float
        /// </summary>
        public double last_charged_amount { get; set; }
    }
}
