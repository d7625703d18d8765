/*
 * Paged list of point-of-sale entries, each one a Result, with paging counters.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class POS
    {
        public Paging paging { get; set; }

        public List<Result> results { get; set; }
    }
}
