using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Body sent to create or change a subscription. collector_id is an int that defaults to 0 when
    /// unset. auto_recurring may stay null when a plan id is given. status should be one of the
    /// values listed for it.
    /// </summary>
    public class SuscriptionToSend
    {
        /// <summary>
        /// String
        /// </summary>
        /// <param name="status">string::Preapproval: Desired Preapproval status. Authorized, pending ,paused ,cancelled</param>

        public string status { get; set; }

        /// <summary>
        /// String: Suscription reason
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// String: Url to redircet
        /// </summary>
        public string back_url { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        public int collector_id { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string external_reference { get; set; }

        /// <summary>
        /// String:Identifier of the pre-approval plan. If it's already set you only need to send this information
        /// </summary>
        public string preapproval_plan_id { get; set; }

        /// <summary>
        /// AutoRecurring
        /// 
        /// </summary>
        public AutoRecurring auto_recurring { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string payer_email { get; set; }

        
        /// <summary>
        /// String:If you are using a card_token_id, you can use this field to set it. When you use this field you don't need to generate the subscription_id
        /// </summary>
        public string card_token_id { get; set; }

    }
    }
