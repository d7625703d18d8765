/*
 * Holds a single string of QR code data, with no checks on it.
 */
namespace DalraRio.Market.Entities.MercadoPago
{
    public class QRData
    {
        public string qr_data { get; set; }
    }
}
