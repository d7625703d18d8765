/*
 * Total, offset and limit counters shared by the paged list wrappers.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class Paging
    {
        public int total { get; set; }

        public int offset { get; set; }

        public int limit { get; set; }
    }
}
