/*
 * Entry shared by the Stores and POS lists, with an integer id, a name, an external id, a creation
 * date, weekly business hours and a location.
 */
using System;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class Result
    {
        public int id { get; set; }

        public string name { get; set; }

        public string external_id { get; set; }

        public DateTime date_creation { get; set; }

        public BusinessHours business_hours { get; set; }

        public Location location { get; set; }
    }
}
