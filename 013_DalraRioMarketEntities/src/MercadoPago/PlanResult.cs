/*
 * Paged list of Plan records with their paging counters.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class PlanResult
    {
        public Paging paging { get; set; }

        public List<Plan> results { get; set; }
    }
}
