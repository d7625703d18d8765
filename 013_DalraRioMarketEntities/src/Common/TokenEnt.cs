/*
 * Holds a user name paired with a token key as two plain properties over private backing fields.
 */
namespace DalraRio.Market.Entities.Common
{
    public class TokenEnt
    {
        private string _UserName;
        public string UserName { get => _UserName; set => _UserName = value; }
        private string _TokenKey;
        public string TokenKey { get => _TokenKey; set => _TokenKey = value; }
    }
}
