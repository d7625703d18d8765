/*
 * Address line and reference text, with latitude and longitude stored as doubles.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class Location
    {
        public string address_line { get; set; }

        public string reference { get; set; }

        public double latitude { get; set; }

        public double longitude { get; set; }
    }
}
