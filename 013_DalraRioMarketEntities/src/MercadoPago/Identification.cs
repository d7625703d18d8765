using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    /// <summary>
    /// Number is a nullable long and stays null when no number is given.
    /// </summary>
    public class Identification
    {
	    /// <summary>
        /// String
        /// </summary>
	    public string Type { get; set; }

	    /// <summary>
        /// Nullable long
        /// </summary>
	    public long? Number { get; set; }	
    }
}
