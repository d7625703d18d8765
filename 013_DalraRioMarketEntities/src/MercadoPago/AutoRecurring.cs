using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Charges transaction_amount once every frequency units of frequency_type. For example, 2 with
    /// "days" charges every two days. Start and end dates are kept as unparsed text.
    /// </summary>
    public class AutoRecurring
    {
        /// <summary>
        /// Number
        /// </summary>
        public int frequency { get; set; }

        /// <summary>
        /// String::days,month,year
        /// </summary>
        public string frequency_type { get; set; }

        /// <summary>
        /// Number
        /// </summary>
        public double transaction_amount { get; set; }

        /// <summary>
        /// String ARS,BRL,CLP,MXN,PEN,UYU,VEF,COP
        /// </summary>
        public string currency_id { get; set; }

        /// <summary>
        /// Datetime
        /// </summary>
        public string start_date { get; set; }

        /// <summary>
        /// Datetime
        /// </summary>
        public string end_date { get; set; }
    }
}
