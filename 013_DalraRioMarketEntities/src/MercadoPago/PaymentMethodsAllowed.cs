using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Items are held as object, so cast or convert each one before using it as text.
    /// </summary>
    public class PaymentMethodsAllowed
    {
        /// <summary>
        /// List string
        /// </summary>
        public List<object> payment_types { get; set; }

        /// <summary>
        /// List string
        /// </summary>
        public List<object> payment_methods { get; set; }
    }
}
