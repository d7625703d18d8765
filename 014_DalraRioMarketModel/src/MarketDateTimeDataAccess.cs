/*
 * Supplies the timestamp for audit fields across the data-access classes. Both overloads return
 * the process's local clock through DateTime.Now; the context is never queried.
 */
using System;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class MarketDateTimeDataAccess
    {
        public static DateTime GetServerTime()
        {
            DateTime ServerTime;

            using (MarketEntities db = new MarketEntities())
            {
                ServerTime = GetServerTime(db);
            }

            return ServerTime;
        }

        public static DateTime GetServerTime(MarketEntities db)
        {
            return DateTime.Now;
        }

    }
}
