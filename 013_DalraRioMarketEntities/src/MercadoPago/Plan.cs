using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Recurring payment plan. Amount and frequency come from auto_recurring. date_created and
    /// last_modified are DateTime, unlike the text dates inside AutoRecurring, and read as
    /// DateTime.MinValue when absent.
    /// </summary>
    public class Plan
    {
        /// <summary>
        /// String:Unique identifier of the plan.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Long
        /// </summary>
        public long application_id { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        public int collector_id { get; set; }

        /// <summary>
        /// String: Reason of the pre-approval plan.
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// AutoRecurring
        /// </summary>
        public AutoRecurring auto_recurring { get; set; }

        /// <summary>
        /// PaymentMethodsAllowed:When exclusions about payments methods are needed, we use this field.
        /// </summary>
        public PaymentMethodsAllowed payment_methods_allowed { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string back_url { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string external_reference { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string init_point { get; set; }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime date_created { get; set; }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime last_modified { get; set; }

        /// <summary>
        /// int
        /// </summary>
        public int subscribed { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string status { get; set; }
    }
}
