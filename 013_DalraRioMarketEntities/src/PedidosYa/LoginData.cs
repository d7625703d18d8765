/*
 * Holds the settings for logging in to the delivery service and reaching its courier endpoint: a
 * client id and secret, a grant type, a user name and password, and an auth URL and a courier URL.
 * Each property reads and writes its own private field with no checks, so null or empty values
 * pass through as set.
 */
namespace DalraRio.Market.Entities.PedidosYa
{
    public class LoginData
    {
        private string _client_id;
        private string _client_secret;
        private string _grant_type;
        private string _password;
        private string _username;
        private string _authUrl;
        private string _courierUrl;

        public string Client_id { get => _client_id; set => _client_id = value; }
        public string Client_secret { get => _client_secret; set => _client_secret = value; }
        public string Grant_type { get => _grant_type; set => _grant_type = value; }
        public string Password { get => _password; set => _password = value; }
        public string Username { get => _username; set => _username = value; }
        public string AuthUrl { get => _authUrl; set => _authUrl = value; }
        public string CourierUrl { get => _courierUrl; set => _courierUrl = value; }
    }
}
