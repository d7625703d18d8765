/*
 * Paged list of Suscription records with their paging counters.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class SuscriptionResult
    {
        public Paging paging { get; set; }

        public List<Suscription> results { get; set; }
    }
}
