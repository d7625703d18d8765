/*
 * Paged list of Payment records with their paging counters.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class Payments
    {
        public Paging paging { get; set; }

        public List<Payment> results { get; set; }
    }
}
