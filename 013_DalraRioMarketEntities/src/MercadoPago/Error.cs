/*
 * Error body with a code string, a message, a numeric status and an untyped causes list.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class Error
    {
        public string error { get; set; }

        public string message { get; set; }

        public int status { get; set; }

        public List<object> causes { get; set; }
    }
}
