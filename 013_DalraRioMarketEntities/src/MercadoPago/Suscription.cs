using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Subscription as read back. application_id is typed object, so any numeric or text form fits.
    /// date_created and last_modified are non-nullable and read as DateTime.MinValue when absent.
    /// </summary>
    public class Suscription
    {
        /// <summary>
        /// String unique identifier of preapproval
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// String
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// Summarized
        /// </summary>
        public Summarized summarized { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        public int payer_id { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string back_url { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        public int collector_id { get; set; }

        /// <summary>
        /// Object
        /// </summary>
        public Object application_id { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string external_reference { get; set; }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime date_created { get; set; }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime last_modified { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string preapproval_plan_id { get; set; }

        /// <summary>
        /// AutoRecurring
        /// </summary>
        public AutoRecurring auto_recurring { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string payment_method_id { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string payer_first_name { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string payer_last_name { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string init_point { get; set; }

        /// <summary>
        /// The only nullable date here. It is null when no next charge date is present.
        /// </summary>
        public DateTime? next_payment_date { get; set; }
    }
}
