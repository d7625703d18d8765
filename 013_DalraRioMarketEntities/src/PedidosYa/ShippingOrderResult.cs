/*
 * Holds one page of listed shipping orders. items carries the orders, and nextPageId is typed
 * object so that the page marker keeps whatever value type it arrives as. ShippingOrderDetail puts
 * the item fields and the order fields into one flat type, and Item and Price are also reused by
 * the shapes in ShippingOrderResponse.cs.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities.PedidosYa
{
    public class ShippingOrderResult
    {
        public List<ShippingOrderDetail> items { get; set; }

        public object nextPageId { get; set; }
    }

    /// <summary>
    /// One package line with a category id, a value, a description, a sku, a quantity, a volume and
    /// a weight.
    /// </summary>
    public class Item
    {
        public int categoryId { get; set; }

        public double value { get; set; }

        public string description { get; set; }

        public string sku { get; set; }

        public int quantity { get; set; }

        public double volume { get; set; }

        public double weight { get; set; }
    }

    /// <summary>
    /// Flat mix of Item fields (categoryId to weight) and order fields (createdAt to waypoints),
    /// and it also carries its own nested items list.
    /// </summary>
    public class ShippingOrderDetail
    {

        public int categoryId { get; set; }

        public string description { get; set; }

        public int quantity { get; set; }

        public string sku { get; set; }

        public double value { get; set; }

        public double volume { get; set; }

        public double weight { get; set; }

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

        public List<Waypoint> waypoints { get; set; }
    }

    /// <summary>
    /// Quote for a shipment: an integer distance, double subtotal, taxes and total, and a currency
    /// code string.
    /// </summary>
    public class Price
    {
        public int distance { get; set; }

        public double subtotal { get; set; }

        public double taxes { get; set; }

        public double total { get; set; }

        public string currency { get; set; }
    }
}
