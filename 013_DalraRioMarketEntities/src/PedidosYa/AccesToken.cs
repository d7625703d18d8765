/*
 * Holds one access token string in a field named access_token.
 */
namespace DalraRio.Market.Entities.PedidosYa
{
    public class AccesToken
    {
        public string access_token { get; set; }
    }
}
