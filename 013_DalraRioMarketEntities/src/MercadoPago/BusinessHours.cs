/*
 * Per-weekday lists of open and close slots from Monday to Saturday; each day has its own class
 * with the same two string fields, and a list may hold several slots or none.
 */
using System.Collections.Generic;

namespace DalraRio.Market.Entities.MercadoPago
{
    public class BusinessHours
    {
        public List<Monday> monday { get; set; }

        public List<Tuesday> tuesday { get; set; }

        public List<Wednesday> wednesday { get; set; }

        public List<Thursday> thursday { get; set; }

        public List<Friday> friday { get; set; }

        public List<Saturday> saturday { get; set; }
    }

    public class Monday
    {
        public string open { get; set; }

        public string close { get; set; }
    }
}
