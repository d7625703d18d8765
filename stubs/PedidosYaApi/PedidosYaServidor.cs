// Stand-in for the courier's REST API (the PedidosYa courier service that PedidosYaManager calls):
// token, shipping orders (create, list by date, confirm, cancel) and working zones, on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace PedidosYaApi
{
    /// <summary>
    /// Servidor REST del courier en un puerto libre de 127.0.0.1. Emite un token para las credenciales
    /// dadas y rechaza las otras; guarda los pedidos de envío que recibe, con su precio calculado.
    /// </summary>
    public class PedidosYaServidor : IDisposable
    {
        private readonly HttpListener _Listener = new HttpListener();
        private readonly string[] _Credenciales;
        private readonly List<string> _Tokens = new List<string>();
        private readonly List<JObject> _Pedidos = new List<JObject>();
        private readonly JArray _Zonas = new JArray();

        /// <summary>
        /// Url base, terminada en "/", para LoginData.AuthUrl y PedidosYaManager.CourierUrl.
        /// </summary>
        public string Url { get; }

        public PedidosYaServidor(string username, string password, string client_id, string client_secret)
        {
            _Credenciales = new[] { "password", username, password, client_id, client_secret };
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/";
            libre.Stop();
            _Listener.Prefixes.Add(Url);
            _Listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Agrega una zona a las que sirve working-zones; cada anillo es una lista de puntos [longitud, latitud].
        /// </summary>
        public void AgregarZona(string name, params double[][][] anillos)
        {
            _Zonas.Add(new JObject
            {
                ["lastUpdated"] = DateTime.UtcNow,
                ["name"] = name,
                ["polygonFormat"] = "GEOJSON",
                ["polygon"] = new JObject { ["type"] = "Polygon", ["coordinates"] = JArray.FromObject(anillos) }
            });
        }

        private void Atender()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = _Listener.GetContext(); }
                catch (Exception) { return; }

                int codigo = 200;
                JToken respuesta;
                try { respuesta = Responder(ctx.Request, ref codigo); }
                catch (Exception ex) { codigo = 400; respuesta = Error("BAD_REQUEST", ex.Message); }

                byte[] datos = Encoding.UTF8.GetBytes(respuesta.ToString());
                try
                {
                    ctx.Response.StatusCode = codigo;
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(datos, 0, datos.Length);
                    ctx.Response.Close();
                }
                catch (Exception) { } // el cliente cortó la conexión
            }
        }

        private JToken Responder(HttpListenerRequest req, ref int codigo)
        {
            string cuerpo = new StreamReader(req.InputStream).ReadToEnd();
            string[] partes = req.Url.AbsolutePath.Trim('/').Split('/');

            if (req.HttpMethod == "POST" && partes[0] == "token")
            {
                JObject login = JObject.Parse(cuerpo);
                string[] datos = new[] { "grant_type", "username", "password", "client_id", "client_secret" }.Select(k => (string)login[k]).ToArray();
                if (!datos.SequenceEqual(_Credenciales))
                {
                    codigo = 401;
                    return Error("invalid_grant", "Bad credentials");
                }
                string token = Guid.NewGuid().ToString("N");
                _Tokens.Add(token);
                return new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 3600 };
            }

            // Tokens given here never expire, even though the token answer claims 3600 seconds.
            // The header must equal the bare token exactly, so any text before the token, such as
            // an authorization scheme, makes it fail.
            if (!_Tokens.Contains(req.Headers["Authorization"]))
            {
                codigo = 401;
                return Error("INVALID_TOKEN", "Missing or invalid access token");
            }
            if (req.HttpMethod == "GET" && partes[0] == "working-zones")
                return _Zonas;
            if (partes[0] == "shippings" && partes.Length == 1)
                return req.HttpMethod == "POST" ? Crear(JObject.Parse(cuerpo)) : Listar(req);

            JObject pedido = partes[0] == "shippings" && partes.Length == 3 ? _Pedidos.Find(p => (string)p["id"] == partes[1]) : null;
            if (pedido == null || req.HttpMethod != "POST" || (partes[2] != "confirm" && partes[2] != "cancel"))
            {
                codigo = 404;
                return Error("NOT_FOUND", "Not found: " + req.Url.AbsolutePath);
            }
            pedido["status"] = partes[2] == "confirm" ? "CONFIRMED" : "CANCELLED";
            if (partes[2] == "cancel")
                pedido["cancelReason"] = HttpUtility.ParseQueryString(cuerpo)["reasonText"];
            pedido["lastUpdated"] = DateTime.UtcNow;
            return new JObject { ["status"] = "OK" };
        }

        /// <summary>
        /// Guarda el pedido con id, estado PREORDER, código de confirmación y precio: 150 más 80 por
        /// kilómetro recorrido entre los puntos (en el orden dado), más 21% de impuestos.
        /// </summary>
        private JObject Crear(JObject pedido)
        {
            List<JToken> puntos = pedido["waypoints"].OrderBy(w => (int)w["order"]).ToList();
            double metros = 0;
            for (int i = 1; i < puntos.Count; i++)
                metros += Distancia(puntos[i - 1], puntos[i]);
            double subtotal = Math.Round(150 + metros * 0.08, 2);
            double taxes = Math.Round(subtotal * 0.21, 2);

            DateTime ahora = DateTime.UtcNow;
            string id = (_Pedidos.Count + 1).ToString();
            pedido["id"] = id;
            pedido["status"] = "PREORDER";
            pedido["confirmationCode"] = Random.Shared.Next(1000, 10000).ToString();
            pedido["price"] = new JObject { ["distance"] = (int)metros, ["subtotal"] = subtotal, ["taxes"] = taxes, ["total"] = subtotal + taxes, ["currency"] = "ARS" };
            pedido["createdAt"] = ahora;
            pedido["lastUpdated"] = ahora;
            pedido["pickUpTime"] = ahora.AddMinutes(20);
            pedido["expiresAt"] = ahora.AddHours(1);
            pedido["shareLocationUrl"] = Url + "tracking/" + id;
            _Pedidos.Add(pedido);
            return pedido;
        }

        /// <summary>
        /// Pedidos creados entre fromDate y toDate (yyyy-MM-dd, ambos incluidos, en hora local).
        /// </summary>
        private JObject Listar(HttpListenerRequest req)
        {
            DateTime desde = DateTime.Parse(req.QueryString["fromDate"]);
            DateTime hasta = DateTime.Parse(req.QueryString["toDate"]);
            JArray items = new JArray(_Pedidos.Where(p =>
            {
                DateTime dia = ((DateTime)p["createdAt"]).ToLocalTime().Date;
                return dia >= desde && dia <= hasta;
            }));
            return new JObject { ["items"] = items, ["nextPageId"] = null };
        }

        private static double Distancia(JToken a, JToken b)
        {
            double rad = Math.PI / 180;
            double lat1 = (double)a["latitude"] * rad, lat2 = (double)b["latitude"] * rad;
            double dLon = ((double)b["longitude"] - (double)a["longitude"]) * rad;
            double h = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        private static JObject Error(string code, string message)
        {
            return new JObject { ["code"] = code, ["message"] = message };
        }

        public void Dispose()
        {
            _Listener.Close();
        }
    }
}
