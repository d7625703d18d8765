/*
 * Memberless placeholder type that Payment uses for its Metadata, AdditionalInfo and Card
 * properties.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class AdditionalInfo
    {
    }
}
