/*
 * Carries only the free-text reason that is sent with a cancellation.
 */
namespace DalraRio.Market.Entities.PedidosYa
{
    public class CancelRequest
    {
        public string reasonText { get; set; }
    }
}
