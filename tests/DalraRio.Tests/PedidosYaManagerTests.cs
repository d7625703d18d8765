/*
 * Drives PedidosYaManager against an in-process PedidosYaServidor that is built for each test and
 * disposed after it. Login writes a token file. Order creation returns the courier's response.
 * Listing converts today's orders into entities with their states. Confirm and cancel change those
 * states, and working zones come back as latitude/longitude polygons. The token file has a fixed
 * path on disk, so every test reads and writes the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.PedidosYa;
using DalraRio.PedidosYa;
using PedidosYaApi;
using Xunit;

namespace DalraRio.Tests
{
    public class PedidosYaManagerTests : IDisposable
    {
        /// <summary>
        /// Login writes the token here and later manager calls depend on it; the path is absolute,
        /// so it is the same for every test.
        /// </summary>
        const string TokenFile = @"C:\DalraRio\PedidosYaToken.json";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server with its own
        /// orders and zones; Dispose shuts it down.
        /// </summary>
        readonly PedidosYaServidor api = new PedidosYaServidor("tienda", "clave", "cliente", "secreto");
        readonly LoginData login;
        readonly PedidosYaManager mgr;

        public PedidosYaManagerTests()
        {
            // Both the auth URL and the courier URL point at the test server, and the credentials
            // match the ones the server was built with.
            login = new LoginData { Grant_type = "password", Username = "tienda", Password = "clave", Client_id = "cliente", Client_secret = "secreto", AuthUrl = api.Url, CourierUrl = api.Url };
            // With IsTest set, the creation test expects both the outgoing order and the response
            // to be marked as test orders.
            mgr = new PedidosYaManager { CourierUrl = login.CourierUrl, IsTest = true };
        }

        public void Dispose() => api.Dispose();

        /// <summary>
        /// Builds an order with two items plus a pick-up and a drop-off waypoint. The listing test
        /// reads back the first item as category 7, "Pizza", quantity 2 and value 1500.5.
        /// </summary>
        static ShippingOrder Pedido(string referencia) => new ShippingOrder
        {
            referenceId = referencia,
            deliveryTime = DateTime.Now.AddHours(1),
            items = new List<Item> { new Item { categoryId = 7, description = "Pizza", quantity = 2, value = 1500.5 }, new Item { categoryId = 3, description = "Gaseosa", quantity = 1, value = 800 } },
            waypoints = new List<Waypoint>
            {
                new Waypoint { type = "PICK_UP", addressStreet = "Av. Corrientes 1200", latitude = -34.6037, longitude = -58.3816, order = 1 },
                new Waypoint { type = "DROP_OFF", addressStreet = "Av. Cabildo 2000", latitude = -34.5627, longitude = -58.4567, order = 2 }
            }
        };

        [Fact]
        public void Login_GoodCredentialsWriteTokenFile_BadOnesFail()
        {
            // Deleting the file first proves that the content read next was written by this login.
            File.Delete(TokenFile);
            Assert.True(mgr.Login(login));
            string token = File.ReadAllText(TokenFile);
            Assert.Equal(token, mgr.JsToken);
            Assert.False(string.IsNullOrEmpty(mgr.ReadTokenFromJsonFile()));

            login.Password = "otra";
            // After a failed login the file still holds the earlier token, so a failure doesn't
            // overwrite it.
            Assert.False(mgr.Login(login));
            Assert.Equal(token, File.ReadAllText(TokenFile));
        }

        [Fact]
        public void CreateShippingOrder_ReturnsCourierOrder()
        {
            Assert.True(mgr.Login(login));
            ShippingOrder so = Pedido("T-1");
            ShippingOrderResponse resp = mgr.CreateShippingOrder(so);

            Assert.False(string.IsNullOrEmpty(resp.id));
            Assert.Equal("PREORDER", resp.status);
            Assert.False(string.IsNullOrEmpty(resp.confirmationCode));
            Assert.True(resp.price.distance > 0 && resp.price.total > 0);
            Assert.True(so.isTest && resp.isTest);
            Assert.Equal(new[] { "T-1", "Gaseosa" }, new[] { resp.referenceId, resp.items[1].description });

            // Once the file holds a token the server rejects, CreateShippingOrder returns null
            // instead of throwing, which shows the token is taken from the file.
            File.WriteAllText(TokenFile, "{\"access_token\":\"vencido\"}");
            Assert.Null(mgr.CreateShippingOrder(Pedido("T-2")));
        }

        [Fact]
        public void GetShippingOrders_ConvertsTodaysOrders()
        {
            Assert.True(mgr.Login(login));
            ShippingOrderResponse resp = mgr.CreateShippingOrder(Pedido("T-1"));

            PedidosYaResult result = mgr.GetShippingOrders();

            Assert.True(result.Result, result.StrErrores);
            PedidosYaEnt pedido = Assert.Single(result.Pedidos);
            Assert.Equal(resp.id, pedido.ID);
            Assert.Equal("T-1", pedido.ReferenceID);
            // The server sends the total as a double, and the entity holds it as a decimal.
            Assert.Equal((decimal)resp.price.total, pedido.Precio);
            Assert.Equal(PedidosYaEstados.PREORDER, pedido.Estado);
            Assert.Equal(DateTime.Today, pedido.FechaAlta.ToLocalTime().Date);
            // Count is 1 with one PREORDER order here, but 0 in the confirm-and-cancel test, so
            // confirmed and cancelled orders are not counted.
            Assert.Equal(1, result.Count);
            PedidosYaDetalleEnt det = pedido.Detalles[0];
            Assert.Equal((7, "Pizza", 2, 1500.5m), (det.Id, det.Descripcion, det.Cantidad, det.Precio));
        }

        [Fact]
        public void ConfirmAndCancel_ChangeTheOrderState_UnknownIdFails()
        {
            Assert.True(mgr.Login(login));
            string a = mgr.CreateShippingOrder(Pedido("A")).id;
            string b = mgr.CreateShippingOrder(Pedido("B")).id;

            Assert.True(mgr.ConfirmShippingOrder(a).Result);
            Assert.True(mgr.CancelShippingOrder(b, "Cliente desistió").Result);
            // An id unknown to the server yields a false Result rather than an exception.
            Assert.False(mgr.ConfirmShippingOrder("999").Result);
            Assert.False(mgr.CancelShippingOrder("999", "x").Result);

            PedidosYaResult result = mgr.GetShippingOrders();
            // Orders come back in creation order, A then B, each in its new state.
            Assert.Equal(new[] { PedidosYaEstados.CONFIRMED, PedidosYaEstados.CANCELLED }, result.Pedidos.ConvertAll(p => p.Estado));
            Assert.Equal(0, result.Count);
        }

        [Fact]
        public void GetWorkingZones_ReadsEachZonesOuterRingAsLongitudeLatitude()
        {
            // Points are given as longitude, latitude pairs, the GeoJSON order.
            double[][] exterior = { new[] { -58.50, -34.50 }, new[] { -58.40, -34.50 }, new[] { -58.40, -34.60 } };
            double[][] norte = { new[] { -58.45, -34.55 }, new[] { -58.44, -34.56 } };
            // The first zone gets an outer ring and an inner ring, and only the outer one,
            // exterior, is expected back.
            api.AgregarZona("Zona de entrega - 20", exterior, norte);
            api.AgregarZona("Zona norte", norte);
            Assert.True(mgr.Login(login));

            List<NMWorkingZones> zonas = mgr.GetWorkingZones();

            Assert.Equal(new[] { "Zona de entrega - 20", "Zona norte" }, zonas.ConvertAll(z => z.name));
            // Each pair is swapped on reading: for example, (-58.50, -34.50) becomes latitude
            // -34.50, longitude -58.50.
            Assert.Equal(new[] { (-34.50, -58.50), (-34.50, -58.40), (-34.60, -58.40) }, zonas[0].polygon.coordinates.ConvertAll(c => (c.Latitude, c.Longitude)));
            Assert.Equal(new[] { (-34.55, -58.45), (-34.56, -58.44) }, zonas[1].polygon.coordinates.ConvertAll(c => (c.Latitude, c.Longitude)));
        }
    }
}
