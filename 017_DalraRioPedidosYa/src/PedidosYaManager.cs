/*
 * Wraps the courier's REST API for logging in, creating, listing, confirming and cancelling
 * shipping orders, and fetching working zones. Login posts the credentials and saves the token
 * response to a fixed file on disk. Every other call reads that file back through
 * ReadTokenFromJsonFile and sends its access_token in the Authorization header, so a Login must
 * have succeeded, in this run or an earlier one, before any other request. CourierUrl and IsTest
 * are set by the caller first, and ConvertionManager turns responses into entities.
 * GetShippingOrders, ConfirmShippingOrder and CancelShippingOrder return request and response
 * failures as errors on a PedidosYaResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.PedidosYa;
using RestSharp;
using RestSharp.Serialization.Json;


namespace DalraRio.PedidosYa
{
    public class PedidosYaManager
    {
        /// <summary>
        /// Base address that endpoint paths such as "shippings" are appended to directly, so it
        /// must already end with the separator those paths need.
        /// </summary>
        private string _CourierUrl;
        /// <summary>
        /// Holds whatever text was loaded last: the raw token response after Login, or the token
        /// file's full JSON after ReadTokenFromJsonFile, not the bare access token.
        /// </summary>
        private string _JsToken;
        /// <summary>
        /// Copied onto the order's isTest flag in CreateShippingOrder.
        /// </summary>
        private bool _IsTest;

        public string JsToken
        {
            get { return this._JsToken; }
        }

        public bool IsTest
        {
            get { return this._IsTest; }
            set { this._IsTest = value; }
        }

        public string CourierUrl
        {
            get { return this._CourierUrl; }
            set { this._CourierUrl = value; }
        }

        /// <summary>
        /// Returns true only for a successful HTTP status, and the body is then saved to the token
        /// file that later calls read. On a failed status the body is kept in _JsToken and logged,
        /// and the method returns false.
        /// </summary>
        public bool Login(LoginData loginData)
        {
            Dictionary<string, string> jsData = new Dictionary<string, string>();
            jsData.Add("grant_type", loginData.Grant_type);
            jsData.Add("username", loginData.Username);
            jsData.Add("password", loginData.Password);
            jsData.Add("client_id", loginData.Client_id);
            jsData.Add("client_secret", loginData.Client_secret);

            // AuthUrl is joined directly with "token", so it needs a trailing separator.
            RestClient client = new RestClient(loginData.AuthUrl + "token");        
            JsonDeserializer deserializer = new JsonDeserializer();
            client.AddHandler("application/json", deserializer);
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            // The five credential fields are sent as one JSON object, not as form fields.
            request.AddJsonBody(jsData);
            try
            {
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    this._JsToken = response.Content;

                    // Saving the token to disk is what lets later requests, and later runs,
                    // authenticate without logging in again.
                    File.WriteAllText(@"C:\DalraRio\PedidosYaToken.json", this._JsToken);

                    return true;
                }

                this._JsToken = response.Content;
                DalraRio.Logging.Logger.Write(this._JsToken);

                return false;
            }
            catch (Exception ex)
            {
                 new Exception(ex.Message, ex.InnerException);
                return false;
            }
        }

        /// <summary>
        /// Returns the deserialized response on success and null on a failed status or on any
        /// exception; on a failed status the error body is written to a separate file for
        /// inspection.
        /// </summary>
        public ShippingOrderResponse CreateShippingOrder(ShippingOrder SO)
        {
            try
            {
                string strUrl = this._CourierUrl + "shippings ";
                string strToken;
                string strJson = null;

                ConvertionManager ConvMgr = new ConvertionManager();
                RestClient client = new RestClient(strUrl);
                RestRequest request = new RestRequest();

                request.Method = Method.POST;

                ShippingOrder g_sod = new ShippingOrder();
                // Sets the manager's IsTest on the caller's order object itself before that object
                // is serialized as the body.
                g_sod = ConvMgr.Get_Shipping_Order(SO, this.IsTest);

                strToken = this.ReadTokenFromJsonFile();
                request.AddHeader("Authorization", strToken);
                request.AddJsonBody(g_sod);
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    strJson = response.Content;
                    string path = @"C:\DalraRio\PedidosYA_Shipping_Response.json";
                    // The raw success body is written to file before parsing, so it is kept even
                    // if deserialization then fails.
                    File.WriteAllText(path, strJson);

                    ShippingOrderResponse cm = JsonConvert.DeserializeObject<ShippingOrderResponse>(strJson);

                    return cm;
                }

                string path2 = @"C:\DalraRio\PedidosYA_Err.json";
                strJson = response.Content;
                File.WriteAllText(path2, strJson);

                return null;
            }
            catch (Exception ex)
            {
                new Exception(ex.Message, ex.InnerException);
                return null;
            }
        }

        /// <summary>
        /// Pedidos is filled only on a successful response; otherwise the result carries the
        /// response body or the exception as an error.
        /// </summary>
        public PedidosYaResult GetShippingOrders()
        {
            PedidosYaResult result = new PedidosYaResult();
            string strJson;
            string strUrl = this._CourierUrl + "shippings";
            ConvertionManager ConvMgr = new ConvertionManager();
            RestClient client = new RestClient(strUrl);
            RestRequest request = new RestRequest(Method.GET);

            try
            {
                strJson = this.ReadTokenFromJsonFile();
                request.AddHeader("Authorization", strJson);
                string DateFrom;
                // The window runs from yesterday through today by local date, both as yyyy-MM-dd:
                // a call on any day D sends fromDate D-1 and toDate D.
                DateFrom = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                string DateTo;
                DateTo = DateTime.Today.ToString("yyyy-MM-dd");
                request.AddParameter("fromDate", DateFrom);
                request.AddParameter("toDate", DateTo);

                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    string json = response.Content;
                    // pods.items must be present; otherwise the loop throws and the exception is
                    // recorded as an error.
                    ShippingOrderResult pods = JsonConvert.DeserializeObject<ShippingOrderResult>(json);
                    List<PedidosYaEnt> all = new List<PedidosYaEnt>();

                    foreach (ShippingOrderDetail detail in pods.items)
                    {
                        all.Add(ConvMgr.Convert(detail));
                    }
                    result.Pedidos = all;
                }
                else
                {
                    result.AddError(response.Content);
                }
            }
            catch (Exception ex)
            {
                result.AddError(ex);
            }
            return result;
        }

        /// <summary>
        /// Has no exception handling, so a missing token file, a network failure or a body that
        /// can't be parsed reaches the caller; the body is parsed whether or not the status was
        /// successful.
        /// </summary>
        public List<NMWorkingZones> GetWorkingZones()
        {
            string strToken;
            string strUrl = this._CourierUrl + "working-zones";
            ConvertionManager ConvMgr = new ConvertionManager();
            RestClient client = new RestClient(strUrl);
            RestRequest request = new RestRequest(Method.GET);

            strToken = this.ReadTokenFromJsonFile();
            request.AddHeader("Authorization", strToken);

            IRestResponse response = client.Execute(request);

            string json = response.Content;
            // The endpoint's body is read as a bare JSON array of zones and deserialized directly
            // into a list before the coordinates are converted.
            List<WorkingZones> pods = JsonConvert.DeserializeObject<List<WorkingZones>>(json);

            List<NMWorkingZones> all_WZ = ConvMgr.Get_WorkingZones(pods);
            
            return all_WZ;
        }

        /// <summary>
        /// An empty error list on the result means the confirm succeeded: the HTTP status must be
        /// successful and the body's status field must equal "OK" exactly.
        /// </summary>
        public PedidosYaResult ConfirmShippingOrder(string ID)
        {
            PedidosYaResult result = new PedidosYaResult();
            try
            {
                string strUrl = this._CourierUrl + "shippings/{0}/confirm ";
                // The ID replaces the {0} placeholder in the path.
                strUrl = string.Format(strUrl, ID);
                string strToken;
                string strJson = null;

                ConvertionManager ConvMgr = new ConvertionManager();
                RestClient client = new RestClient(strUrl);
                RestRequest request = new RestRequest();

                request.Method = Method.POST;

                strToken = this.ReadTokenFromJsonFile();
                request.AddHeader("Authorization", strToken);

                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    strJson = response.Content;

                    ShippingOrderResponse cm = JsonConvert.DeserializeObject<ShippingOrderResponse>(strJson);

                    if (cm.status != "OK")
                    {
                        result.AddError("PedidosYa: Status " + cm.status);

                    }
                }
                else
                {
                    result.AddError(response.Content);
                }
            }
            catch (Exception ex)
            {
                result.AddError(ex);
            }
            return result;
        }

        /// <summary>
        /// Uses the same success rule as ConfirmShippingOrder: a successful status and a body
        /// status of "OK"; anything else is added as an error.
        /// </summary>
        public PedidosYaResult CancelShippingOrder(string ID, string sRazonText)
        {
            PedidosYaResult result = new PedidosYaResult();
            try
            {
                string strUrl = this._CourierUrl + "shippings/{0}/cancel ";
                strUrl = string.Format(strUrl, ID);
                string strToken;
                string strJson = null;

                ConvertionManager ConvMgr = new ConvertionManager();
                RestClient client = new RestClient(strUrl);
                RestRequest request = new RestRequest();

                request.Method = Method.POST;

                strToken = this.ReadTokenFromJsonFile();
                request.AddHeader("Authorization", strToken);
                // The reason text goes out as a request parameter named reasonText; no JSON body
                // is attached.
                request.AddParameter("reasonText", sRazonText);

                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    strJson = response.Content;
                    ShippingOrderResponse cm = JsonConvert.DeserializeObject<ShippingOrderResponse>(strJson);

                    if (cm.status != "OK")
                    {
                        result.AddError("PedidosYa: Status " + cm.status);

                    }
                }
                else
                {
                    result.AddError(response.Content);
                }
            }
            catch (Exception ex)
            {
                result.AddError(ex);
            }
            return result;
        }

        /// <summary>
        /// Overwrites _JsToken with the file's full text and returns only its access_token field,
        /// which callers put in the Authorization header unchanged, with no scheme prefix; a
        /// missing file makes the StreamReader throw.
        /// </summary>
        public string ReadTokenFromJsonFile()
        {
            using (StreamReader reader = new StreamReader(@"C:\DalraRio\PedidosYaToken.json"))
            {
                this._JsToken = reader.ReadToEnd();
            }

            // The stored JSON must contain an access_token property; a null deserialization result
            // throws on the next line.
            AccesToken of = JsonConvert.DeserializeObject<AccesToken>(this._JsToken);

            return of.access_token;
        }
    }
}
