/*
 * Shapes of a delivery shipping order. ShippingOrder holds the fields a caller fills in: a
 * reference, a test flag, a delivery time, a notification mail, volume, weight, items and
 * waypoints. ShippingOrderResponse repeats those fields and adds an id, a status, a confirmation
 * code, a Price, creation, pickup, expiry and last-update times, a proof-of-delivery flag and a
 * share-location link. Item and Price are declared in ShippingOrderResult.cs in the same
 * namespace.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities.PedidosYa
{
    public class ShippingOrderResponse
    {
        public string confirmationCode { get; set; }

        public DateTime createdAt { get; set; }

        public DateTime deliveryTime { get; set; }

        public DateTime expiresAt { get; set; }

        public string id { get; set; }

        public bool isTest { get; set; }

        public List<Item> items { get; set; }

        public DateTime lastUpdated { get; set; }

        public string notificationMail { get; set; }

        public DateTime pickUpTime { get; set; }

        public Price price { get; set; }

        public bool proofOfDelivery { get; set; }

        public string referenceId { get; set; }

        public string shareLocationUrl { get; set; }

        public string status { get; set; }

        public double volume { get; set; }

        public List<Waypoint> waypoints { get; set; }

        public double weight { get; set; }
    }

    /// <summary>
    /// Request-side subset of the response shape; it carries no id, status, price or timestamps
    /// apart from deliveryTime.
    /// </summary>
    public class ShippingOrder
    {
        public string referenceId { get; set; }

        public bool isTest { get; set; }

        public DateTime deliveryTime { get; set; }

        public string notificationMail { get; set; }

        public double volume { get; set; }

        public double weight { get; set; }

        public List<Item> items { get; set; }

        public List<Waypoint> waypoints { get; set; }
    }

    /// <summary>
    /// One stop of the route, with an address, a city, coordinates, a phone, a contact name and
    /// free-text instructions; type and order are stored as given, without checks.
    /// </summary>
    public class Waypoint
    {
        public string type { get; set; }

        public string addressStreet { get; set; }

        public string addressAdditional { get; set; }

        public string city { get; set; }

        public double latitude { get; set; }

        public double longitude { get; set; }

        public string phone { get; set; }

        public string name { get; set; }

        public string instructions { get; set; }

        public int order { get; set; }
    }
}
