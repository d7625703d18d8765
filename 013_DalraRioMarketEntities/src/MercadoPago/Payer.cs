using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Person who made a payment. Id is a long, and Identification may be null.
    /// </summary>
    public class Payer
    {
	    public long Id { get; set; }

	    /// <summary>
        /// String
        /// </summary>
	    public string Email { get; set; }

	    /// <summary>
        /// Identification 
        /// </summary>
	    public Identification Identification { get; set; }

	    /// <summary>
        /// String
        /// </summary>
        public string Type { get; set; }
    }
}
