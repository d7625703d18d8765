/*
 * Paged list of stores, which shares the Result entry type with POS.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class Stores
    {
        public Paging paging { get; set; }

        public List<Result> results { get; set; }
    }
}
