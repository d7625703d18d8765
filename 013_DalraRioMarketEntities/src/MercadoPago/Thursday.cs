/*
 * Open and close times of one Thursday slot, kept as plain strings.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class Thursday
    {
                public string open { get; set; }

        public string close { get; set; }
    }
}
