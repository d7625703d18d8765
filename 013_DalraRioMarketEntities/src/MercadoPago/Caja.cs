/*
 * Data for one Caja: a name, a nullable fixed_amount flag, store and external store ids, an
 * external id and a category.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class Caja
    {
        public string name { get; set; }

        public bool? fixed_amount { get; set; }

        public string store_id { get; set; }

        public string external_store_id { get; set; }

        public string external_id { get; set; }

        public string category { get; set; }
    }
}
