// Stand-in for the tax authority's web services (ARCA, formerly AFIP), which cannot be reached from
// here: a SOAP server on 127.0.0.1 for the sign-in service WSAA (loginCms) and the electronic
// invoicing service WSFEv1 (Wsfev1.cs). WSAA checks the signature of the CMS it receives, reads the
// login ticket request out of it and answers a ticket with a fresh token and sign; WSFEv1 accepts
// only the tickets given here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ArcaWebServices
{
    public partial class ArcaServer : IDisposable
    {
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace wsaa = "http://wsaa.view.sua.dvadac.desein.afip.gov";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Tickets given by loginCms, by token.
        /// </summary>
        private readonly Dictionary<string, Ticket> tickets = new Dictionary<string, Ticket>();
        private int ultimoUniqueId;

        private class Ticket
        {
            public string Sign, Service, Cuit;
            public DateTime Expiracion;
        }

        public int Port { get; }
        public string UrlLoginCms => $"http://127.0.0.1:{Port}/ws/services/LoginCms";
        public string UrlServiceSoap => $"http://127.0.0.1:{Port}/wsfev1/service.asmx";

        /// <summary>
        /// Starts listening on a free port of 127.0.0.1.
        /// </summary>
        public ArcaServer()
        {
            Port = FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            listener.Start();
            Task.Run(Listen);
        }

        /// <summary>
        /// A port nobody listens on right now.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                Answer(context);
            }
        }

        /// <summary>
        /// Reads the SOAP envelope, runs the operation named by the first element of its body and
        /// writes the answer; a refused request gets a SOAP fault with the reason.
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            XElement answer;
            int status = 200;
            try
            {
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();
                XElement operation = XDocument.Parse(text).Root.Element(soap + "Body").Elements().First();
                lock (tickets)
                {
                    answer = context.Request.Url.AbsolutePath.EndsWith("/LoginCms") ? LoginCms(operation) : Wsfev1(operation);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            }
            byte[] body = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                new XElement(soap + "Body", answer)).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// WSAA loginCms: in0 is the Base64 CMS with the login ticket request inside. The signature
        /// must verify, the request's time window must hold the present and name a service and a
        /// numeric uniqueId. The ticket lasts twelve hours and is bound to the CUIT of the signing
        /// certificate (SERIALNUMBER=CUIT n), when it names one.
        /// </summary>
        private XElement LoginCms(XElement operation)
        {
            var cms = new SignedCms();
            cms.Decode(Convert.FromBase64String(Valor(operation, "in0")));
            cms.CheckSignature(true);
            XElement tra = XDocument.Parse(Encoding.UTF8.GetString(cms.ContentInfo.Content)).Root;

            if (!uint.TryParse(Valor(tra.Element("header"), "uniqueId"), out uint _))
                throw new Exception("xml.bad: uniqueId debe ser un número.");
            DateTime ahora = DateTime.Now;
            if (DateTime.Parse(Valor(tra.Element("header"), "generationTime")) > ahora || DateTime.Parse(Valor(tra.Element("header"), "expirationTime")) < ahora)
                throw new Exception("xml.generationTime.invalid: el pedido no está vigente.");
            string service = Valor(tra, "service");
            if (string.IsNullOrEmpty(service))
                throw new Exception("xml.bad: falta el servicio.");

            string subject = cms.SignerInfos[0].Certificate.Subject;
            Match cuit = Regex.Match(subject, @"CUIT (\d{11})");
            var ticket = new Ticket { Service = service, Expiracion = ahora.AddHours(12), Cuit = cuit.Success ? cuit.Groups[1].Value : null,
                Sign = Convert.ToBase64String(RandomNumberGenerator.GetBytes(64)) };
            string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(96));
            tickets[token] = ticket;

            var respuesta = new XElement("loginTicketResponse", new XAttribute("version", "1.0"),
                new XElement("header",
                    new XElement("source", "CN=wsaa, O=ArcaWebServices"),
                    new XElement("destination", subject),
                    new XElement("uniqueId", ++ultimoUniqueId),
                    new XElement("generationTime", ahora.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz")),
                    new XElement("expirationTime", ticket.Expiracion.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"))),
                new XElement("credentials", new XElement("token", token), new XElement("sign", ticket.Sign)));
            return new XElement(wsaa + "loginCmsResponse", new XElement(wsaa + "loginCmsReturn", respuesta.ToString(SaveOptions.DisableFormatting)));
        }

        /// <summary>
        /// The reason the credentials of a WSFEv1 request (Auth: Token, Sign, Cuit) are refused, or
        /// null when a ticket given here for wsfe, still valid, carries them.
        /// </summary>
        private string AuthError(XElement auth)
        {
            if (!tickets.TryGetValue(Valor(auth, "Token") ?? "", out Ticket ticket) || ticket.Sign != Valor(auth, "Sign") || ticket.Expiracion < DateTime.Now)
                return "ValidacionDeToken: No validaron las credenciales del token o la firma.";
            if (ticket.Service != "wsfe")
                return "ValidacionDeToken: el ticket no es del servicio wsfe.";
            if (ticket.Cuit != null && ticket.Cuit != Valor(auth, "Cuit"))
                return "ValidacionDeToken: la CUIT " + Valor(auth, "Cuit") + " no es la del certificado.";
            return null;
        }

        /// <summary>
        /// Text of the child element with that local name, or null.
        /// </summary>
        private static string Valor(XElement element, string name)
        {
            return Hijo(element, name)?.Value;
        }

        private static XElement Hijo(XElement element, string name)
        {
            return element?.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }
    }
}
