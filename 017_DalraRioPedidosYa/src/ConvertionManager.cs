/*
 * Maps courier API payloads into the application's own entity types. A shipping order detail is
 * copied field by field into a PedidosYaEnt: its status string becomes the enum and each line item
 * goes through the Item overload, so the three Convert overloads form one chain.
 * Get_Shipping_Order only marks an outgoing order as test or live. Get_WorkingZones turns nested
 * coordinate lists into latitude/longitude objects. The class keeps no state, so a new instance
 * per call works.
 */
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.PedidosYa;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.PedidosYa
{
    public class ConvertionManager
    {
        /// <summary>
        /// detail.price and detail.items must be non-null; the double total is cast to decimal, and
        /// the items keep the order they have in the source.
        /// </summary>
        public PedidosYaEnt Convert(ShippingOrderDetail detail)
        {
            PedidosYaEnt item = new PedidosYaEnt();
            item.ID = detail.id;
            item.ShareLocationUrl = detail.shareLocationUrl;
            item.ReferenceID = detail.referenceId;
            item.Precio = (decimal)detail.price.total;
            item.FechaAlta = detail.createdAt;
            item.FechaModif = detail.lastUpdated;
            item.FechaRetira = detail.pickUpTime;
            item.FechaExpira = detail.expiresAt;
            item.FechaEntrega = detail.deliveryTime;
            item.Estado = this.Convert(detail.status);
            List<PedidosYaDetalleEnt> det = new List<PedidosYaDetalleEnt>();
            foreach (Item it in detail.items)
            {
                det.Add(this.Convert(it));
            }
            item.Detalles = det;
            return item;
        }

        public PedidosYaDetalleEnt Convert(Item item)
        {
            PedidosYaDetalleEnt det = new PedidosYaDetalleEnt();
            // The item's category id is what fills the detail's Id.
            det.Id = item.categoryId;
            det.Descripcion = item.description;
            det.Cantidad = item.quantity;
            det.Precio = (decimal)item.value;
            return det;
        }

        /// <summary>
        /// Matching is exact and case-sensitive; an unrecognised or null status falls to the enum's
        /// default value, the member whose value is zero.
        /// </summary>
        public PedidosYaEstados Convert(string Status)
        {
            switch (Status)
            {
                case "REJECTED": return PedidosYaEstados.REJECTED;
                case "EXPIRED": return PedidosYaEstados.EXPIRED;
                case "PREORDER": return PedidosYaEstados.PREORDER;
                case "CONFIRMED": return PedidosYaEstados.CONFIRMED;
                case "CANCELLED": return PedidosYaEstados.CANCELLED;
                case "IN_PROGRESS": return PedidosYaEstados.IN_PROGRESS;
                case "NEAR_PICKUP": return PedidosYaEstados.NEAR_PICKUP;
                case "PICKED_UP": return PedidosYaEstados.PICKED_UP;
                case "NEAR_DROPOFF": return PedidosYaEstados.NEAR_DROPOFF;
                case "COMPLETED": return PedidosYaEstados.COMPLETED;
                default: return default(PedidosYaEstados);
            }
        }

        /// <summary>
        /// Returns the same instance that was passed in, so isTest is set on the caller's own
        /// object; a null order comes back as null.
        /// </summary>
        public ShippingOrder Get_Shipping_Order(ShippingOrder Order, bool IsTest)
        {
            ShippingOrder the_Order = new ShippingOrder();

            the_Order = Order;
            if (the_Order != null)
            {
                the_Order.isTest = IsTest;
            }
            
            return the_Order;
        }

        /// <summary>
        /// Throws if the list, or any zone's polygon or coordinates, is null.
        /// </summary>
        public List<NMWorkingZones> Get_WorkingZones(List<WorkingZones> List_WZ)
        {
            
            int count, count_1;
            List<NMWorkingZones> g_WorkingZones = new List<NMWorkingZones>();
            
            count = List_WZ.Count;
            count_1 = 0;

                while (count_1 < count)
                {
                    NMWorkingZones g_WZ = new NMWorkingZones();
                    g_WZ.name = List_WZ[count_1].name;
                    g_WZ.polygonFormat = List_WZ[count_1].polygonFormat;
                    g_WZ.lastUpdated = List_WZ[count_1].lastUpdated;
                    g_WorkingZones.Add(g_WZ);

                    // Only the first ring, coordinates[0], is read, and its point count bounds the
                    // inner loop; any further rings are ignored.
                    int int_count2 = List_WZ[count_1].polygon.coordinates[0].ToList().Count;

                    List<List<List<double>>> Marker = List_WZ[count_1].polygon.coordinates;

                    // Indexing g_WorkingZones by count_1 works because each outer pass adds
                    // exactly one zone, so positions match the source list.
                    g_WorkingZones[count_1].polygon = new NMPolygon();
                    g_WorkingZones[count_1].polygon.coordinates = new List<NMCoordinate>();

                int count_3 = 0;
                while (count_3 < int_count2)
                {
                    NMCoordinate g_coordinates = new NMCoordinate();
                    // Each point is stored longitude first, so index 1 becomes Latitude and index
                    // 0 Longitude; the pair [-58.4, -34.6] yields Latitude -34.6 and Longitude
                    // -58.4.
                    g_coordinates.Latitude = double.Parse(Marker[0].ToList().ElementAt(count_3).ToList().ElementAt(1).ToString());
                    g_coordinates.Longitude = double.Parse(Marker[0].ToList().ElementAt(count_3).ToList().ElementAt(0).ToString());
                    
                    g_WorkingZones[count_1].polygon.coordinates.Add(g_coordinates);
                    count_3++;
                }

                    count_1++;
                }

                    return g_WorkingZones;
        }
    }
}
