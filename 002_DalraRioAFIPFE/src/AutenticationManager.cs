using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using DalraRio.AFIP.FE.WsLoginAfip;
using DalraRio.AFIP.FE;
using DalraRio.Parametros.SqlDataAccess;

namespace DalraRio.AFIP.FE
{
    /// <summary>
    /// This is the main class to accomplish with the authentication of a Web
    /// Service consumer sending a Login Ticket Request to obtain a Login Ticket
    /// </summary>
    public class AutenticationManager
    {
        private string _TipoRegistro_MiPyMEs;
        private string _AliasCBU;
        private string _CBU;
        private string sTicketAccesoFileName;//Nombre del archivo donde se guardara el Ticket de Acceso a los servicios web

        private ParamWS_AFIP _Parametros_WS;

        private string _CertificatePath; //Path del certificado generado con pkcs12 
        private string _SubjectName;     //Nombre del sujeto del certificado utilizado para firmar
        private string _Service;         //Webservice al que se va a solicitar el ticket de aceeso

        private string _UniqueId;        //Identificador enviado en el pedido del Ticket de Acceso

        private DateTime _EspirationTime;//Fecha de expiración del Ticket de Acceso

        private DateTime _GenerationTime;

        /// <summary>
        /// Set only by GetClient from the server reply; LoadTA does not read it back from the saved
        /// file.
        /// </summary>
        private string _Resp_UniqueId;   //De la respuesta del webservice Login Ticket Response
        private string _Sign;            //Del Ticket de Acceso
        private string _Token;           //Ticket de Acceso información propia del WS de Autentificación
        /// <summary>
        /// Set only by LoadTA from the saved file; GetClient saves a new ticket to disk without
        /// updating this property.
        /// </summary>
        private XmlDocument _xmlTADocument = null;

        #region Propiedades
        public string TipoRegistro_MiPyMEs
        {
            get { return _TipoRegistro_MiPyMEs; }
            set { _TipoRegistro_MiPyMEs = value; }
        }
        public string AliasCBU
        {
            get { return _AliasCBU; }
            set { _AliasCBU = value; }
        }

        public string CBU
        {
            get { return _CBU; }
            set { _CBU = value; }
        }

        public string STicketAccesoFileName
        {
            get { return sTicketAccesoFileName; }
            set { sTicketAccesoFileName = value; }
        }

        public ParamWS_AFIP Parametros_WS
        {
            get { return _Parametros_WS; }
            set { _Parametros_WS = value; }
        }

        public string CertificatePath
        {
            get { return _CertificatePath; }
            set { _CertificatePath = value; }
        }
        public virtual string SubjectName
        {
            get { return _SubjectName; }
            set { _SubjectName = value; }
        }
        public virtual string Service
        {
            get { return _Service; }
            set { _Service = value; }
        }
        public virtual string UniqueId
        {
            get { return _UniqueId; }
            set { _UniqueId = value; }
        }
        public DateTime ExpirationTime
        {
            get { return _EspirationTime; }
            set { _EspirationTime = value; }
        }
        public DateTime GenerationTime
        {
            get { return _GenerationTime; }
            set { _GenerationTime = value; }
        }
        public string Resp_UniqueId
        {
            get { return _Resp_UniqueId; }
            set { _Resp_UniqueId = value; }
        }
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
        public XmlDocument XMLTADocument
        {
            get
            {
                return _xmlTADocument;
            }
            set
            {
                _xmlTADocument = value;
            }
        }
        #endregion Propiedades

        #region Private
        /// <summary>
        /// Login ticket request (TRA) template. GetBytesRequest finds the empty uniqueId,
        /// generationTime, expirationTime and service elements by name, so renaming any of them
        /// breaks that lookup.
        /// </summary>
        private string LoginXMLTemplate
        {
            get
            {
                return "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
                    "<loginTicketRequest>" +
                    "<header>" +
                    "<uniqueId></uniqueId>" +
                    "<generationTime></generationTime>" +
                    "<expirationTime></expirationTime>" +
                    "</header>" +
                    "<service></service>" +
                    "</loginTicketRequest>";
            }
        }

        /// <summary>
        /// Falls back to Parametros_WS.CertificatePath_Value only when no path is set yet. The
        /// fallback is stored in _CertificatePath, so later calls keep using it.
        /// </summary>
        private X509Certificate2 OpenCertificate()
        {
            if (string.IsNullOrEmpty(_CertificatePath))
            {
                _CertificatePath = Parametros_WS.CertificatePath_Value;
            }
            try
            {
                X509Certificate2 m_cert = X509CertificateLoader.LoadPkcs12FromFile(_CertificatePath, null);
                return m_cert;
            }
            catch (Exception exc)
            {
                throw new Exception("Error al abrir el certificado " + _CertificatePath + " - " + exc.Message + " " + exc.StackTrace);
            }
        }
        /// <summary>
        /// Firma un mensaje de text (msg) utilizando el certificado digital proporcionado
        ///  y la tecnología de Microsoft "Cryptografhic Message Syntax" (CMS)
        /// El mensaje firmado se retorna como un objeto de bytes.        
        /// </summary>
        /// <param name="bytesMsg"></param>
        /// <param name="SignerCertificate"></param>
        /// <returns></returns>
        private byte[] SignedMessageOfBytes(byte[] bytesMsg, X509Certificate2 SignerCertificate)
        {
            try
            {
                // SignedCms built from a ContentInfo embeds the content, so the encoded result
                // carries the TRA itself as well as the signature.
                ContentInfo ContentInfo = new ContentInfo(bytesMsg);
                SignedCms SignedCms = new SignedCms(ContentInfo);
                CmsSigner CmsSigner = new CmsSigner(SignerCertificate);
                // Only the signer's own certificate goes into the message, without intermediate
                // chain certificates.
                CmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
                // Signing needs the private key of SignerCertificate, so a certificate file
                // without its key fails here.
                SignedCms.ComputeSignature(CmsSigner);

                return SignedCms.Encode();
            }
            catch (Exception exc)
            {
                throw new Exception("Error al firmar el TRA : " + exc.Message + " - " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Devuelve un Login Ticket Request codificados en un array de bytes.
        /// </summary>
        /// <returns></returns>
        private byte[] GetBytesRequest()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode nodeUniqueId;
            XmlNode nodeGenerationTime;
            XmlNode nodeExpirationTime;
            XmlNode nodeService;
            string errorMessages = "";

            try
            {
                xmlDoc.LoadXml(LoginXMLTemplate);

                nodeUniqueId = xmlDoc.SelectSingleNode("//uniqueId");
                nodeGenerationTime = xmlDoc.SelectSingleNode("//generationTime");
                nodeExpirationTime = xmlDoc.SelectSingleNode("//expirationTime");
                nodeService = xmlDoc.SelectSingleNode("//service");

                // Both UniqueId and Service are checked before the request is encoded. The request
                // is refused when either one is empty.
                if (UniqueId == "")
                {
                    errorMessages = "Debe especificar un valor para la propiedad UniqueId para solicitar un Ticket de Acceso.";
                    throw new Exception(errorMessages);
                }
                nodeUniqueId.InnerText = UniqueId.ToString();
                // The window runs from ten minutes before now to ten minutes after, 20 minutes in
                // all. A small clock difference with the server still leaves the current time
                // inside it. The "s" format writes local time as yyyy-MM-ddTHH:mm:ss with no
                // offset.
                nodeGenerationTime.InnerText = DateTime.Now.AddMinutes(-10).ToString("s");
                nodeExpirationTime.InnerText = DateTime.Now.AddMinutes(10).ToString("s");

                if (Service == "" || Service == null)
                {
                    errorMessages = "Debe establecer la propiedad Service al solicitar un Ticket de Acceso.\nPor ejemplo wsfe si va a utilizar el wbservice de Factura Electronica.";
                    throw new Exception(errorMessages);
                }
                nodeService.InnerText = Service;

                Encoding EncodedMsg = Encoding.UTF8;
                // UTF-8 matches the encoding declared in the template's XML header.
                return EncodedMsg.GetBytes(xmlDoc.OuterXml);
            }
            catch (Exception exc)
            {
                throw new Exception("Error al generar el TRA : " + exc.Message + exc.StackTrace);
            }
        }
        /// <summary>
        /// Devuelve un mensaje firmado y codificado en Base64.
        /// </summary>
        /// <returns></returns>
        private string SignedTRA()
        {
            X509Certificate2 X509CertificateOfSigner = OpenCertificate();
            SubjectName = X509CertificateOfSigner.SubjectName.Name;
            if (X509CertificateOfSigner != null)
            {
                try
                {
                    // Builds, signs and Base64-encodes the TRA in one step. loginCms receives the
                    // CMS as Base64 text.
                    return Convert.ToBase64String(SignedMessageOfBytes(GetBytesRequest(), X509CertificateOfSigner));
                }
                catch (Exception exc)
                {
                    throw new Exception("Error formando el TRA : " + exc.Message + " - " + exc.StackTrace);
                }
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// Accepts the server certificate only when the default validation reports no policy error
        /// at all.
        /// </summary>
        private static bool ValidateServerCertificate(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion Private
        #region public
        /// <summary>
        /// Same as ParamERP = true with no parameter object: the parameter keys are set here and
        /// loaded from the stored parameters.
        /// </summary>
        public AutenticationManager() : this(true, null) { }
        /// <summary>
        /// Construtor de la clase de Autencicación y Autorización viene en true, si utiliza datos de configución de su ambiente de produccion
        /// de lo contrario recibirá false y debera cargar las propiedades y sus correspondientes valores, tales como el path del Certificado 
        /// y el resto de las propiedades
        /// </summary>
        /// <param name="ParamERP">Parámetro que indica si se cargan los parámetros de login (LoadParamLogin) o se utilizan
        ///  los valores ya cargados en el objeto de parámetros recibido (ParamERP = false).</param>
        public AutenticationManager(bool ParamERP, ParamWS_AFIP Param)
        {
            // Three modes. (true, null) creates the parameter object, names its keys and loads
            // them. (true, object) loads into the given object. (false, object) uses the given
            // object's values as they are. With (false, null) Parametros_WS stays null and must be
            // assigned before LoadTA or GetClient.
            if (ParamERP && Param == null)
            {
                _Parametros_WS = new ParamWS_AFIP();

                // These strings are parameter names for LoadParamLogin to look up, not the values
                // themselves.
                _Parametros_WS.Param_CertificatePath = "CertificatePath";
                _Parametros_WS.Param_Id_Webservice = "ServicioFE";
                _Parametros_WS.Param_URLHomologacionWSAA = "URLFactElectLoginCMSHomologacion";
                _Parametros_WS.Param_URLProduccionWSAA = "URLFactElectLoginCMSProduccion";
                _Parametros_WS.Param_CUIT_homologacion = "FactElectCuitHomologacion";
                _Parametros_WS.Param_UniqueId = "UniqueId";
                _Parametros_WS.Param_CBU = "CBU_FacturaDeCredito";
                _Parametros_WS.Param_Alias_CBU = "AliasCBU_FacturaDeCredito";
                _Parametros_WS.Param_TipoRegistro_MiPyMEsM = "TipoRegistro_MiPyMEs";


                // If loading fails, construction still completes with Service, CBU, AliasCBU and
                // TipoRegistro_MiPyMEs unset. Errors then show up later, in LoadTA or GetClient.
                try
                {
                    _Parametros_WS.LoadParamLogin();
                    Service = _Parametros_WS.Id_WebService_Value;
                    UniqueId = _Parametros_WS.UniqueId_Value;
                    CBU = _Parametros_WS.CBU_FacturaDeCredito;
                    AliasCBU = _Parametros_WS.AliasCBU_FacturaDeCredito;
                    TipoRegistro_MiPyMEs = _Parametros_WS.TipoRegistro_MiPyMEsM;
                }
                catch (Exception ex)
                {

                }
            }
            if (ParamERP && Param != null)
            {
                _Parametros_WS = Param;
                try
                {
                    // In this mode only Service is copied. CBU, AliasCBU and TipoRegistro_MiPyMEs
                    // stay unset.
                    _Parametros_WS.LoadParamLogin();
                    Service = _Parametros_WS.Id_WebService_Value;
                }
                catch (Exception ex)
                {

                }
            }
            if (!ParamERP && Param != null)
            {
                _Parametros_WS = Param;
                Service = _Parametros_WS.Id_WebService_Value;
            }
        }

        /// <summary>
        /// El método LoadTA permite recuperar los datos del Ticket de Acceso o de un nuevo Ticket de Acceso en base a la evaluación que se realiza
        /// del estado de vigencia del ultimo Ticket de Acceso almacenado para el webservice indicado en el ticket de acceso. Si no existiese Ticket 
        /// de Acceso o el misimo estuviese expirado se generará un nuevo Ticket de Acceso. Son varios los parámetros que necesita para su ejcución
        /// por lo cual se han dispuesto dos sobre cargas en las que se utilizan parámetros opcionales o no respectivamente.
        /// El Ticket de Acceso se almacena en un Archivo XML cuyo nombre dependerá del Servicio Web (webservice) que lo esté utilizando.
        /// <example>Si el servicio web utilizado fuese ws_sr_constancia_inscripcion se utiliza el nombre indicado en los parámetros, de lo contrario RespTA.xml</example>
        /// Propiedades de la Clase<br />
        /// ------------------------------------<br />
        /// STicketAccesoFileName    = Nombre del archivo del Ticket de Acceso.
        /// </summary>
        public void LoadTA()
        {
            LoadTA(string.Empty);
        }
        public void LoadTA(string MiCertificatePath)
        {
            try
            {
                // Only ws_sr_constancia_inscripcion uses its own file name. Every other service
                // shares RespTA.xml, so that file holds the ticket of whichever service last
                // called GetClient. GetClient must make the same choice, or the saved ticket is
                // never found.
                if (Parametros_WS.Id_WebService_Value == "ws_sr_constancia_inscripcion")
                {
                    STicketAccesoFileName = Parametros_WS.STicketAccesoFileName;
                }
                else
                {
                    STicketAccesoFileName = "C:\\DalraRio\\RespTA.xml";
                }
                //Lee desde el archivo de acceso y evalua si es todavía válida.
                if (File.Exists(STicketAccesoFileName))
                {
                    XmlDocument XmlTADoc = new XmlDocument();
                    XmlTADoc.Load(STicketAccesoFileName);

                    //Carga la propiedad con el documento de acceso.
                    XMLTADocument = XmlTADoc;

                    //Obtiene los atributos del documento
                    XmlNodeList nodesList = XmlTADoc.SelectNodes("/loginTicketResponse/header");
                    foreach (XmlNode node in nodesList)
                    {
                        // Reads by position: the fourth and fifth child elements of header must be
                        // generationTime and expirationTime. GetClient saves the server reply
                        // unchanged, so the order is the one the server sent.
                        GenerationTime = DateTime.Parse(node.ChildNodes.Item(3).InnerText);
                        ExpirationTime = DateTime.Parse(node.ChildNodes.Item(4).InnerText);
                    }

                    //Compara los atributos con la hora actual para validar que no estén vencidos.
                    if (DateTime.Compare(DateTime.Now, ExpirationTime) < 0)
                    {
                        //Lee las credenciales
                        nodesList = XmlTADoc.SelectNodes("/loginTicketResponse/credentials");
                        foreach (XmlNode node in nodesList)
                        {
                            // Positional as well: token is the first child of credentials and sign
                            // is the second.
                            Token = node.ChildNodes.Item(0).InnerText;
                            Sign = node.ChildNodes.Item(1).InnerText;
                        }
                    }
                    else
                        //Vuelve a llamar al webservice
                        GetClient(MiCertificatePath);
                }
                else
                {
                    GetClient(MiCertificatePath);//Llama al webservice
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error Leer TA : " + exc.Message + " - " + exc.StackTrace);
            }
        }
        /// <summary>
        /// Borrar el archivo del Ticket de Acceso (Fisicamente) y los valores de Unique_id, sign, token. esto impacta en la consistencia de los datos,
        /// por ejemplo el método LoadTA al evaluar la inexistencia de un archivo lo interpreta como la inexistencia de un TA y generará
        /// invocará a GetClient para crear uno nuevo. Este método es factible de ser utilizado en entornos de pruebas / homologación.
        /// Propiedades de la Clase<br />
        /// ------------------------------------<br />
        /// STicketAccesoFileName    = Nombre del archivo del Ticket de Acceso.
        /// </summary>
        public void DeleteTA()
        {
            // The file name is the one chosen by the last LoadTA or GetClient call. On a fresh
            // instance it is null, File.Exists returns false and nothing is cleared. The in-memory
            // values are cleared only when the file exists.
            if (File.Exists(STicketAccesoFileName))
            {
                File.Delete(STicketAccesoFileName);
                // UniqueId is cleared too, so GetBytesRequest refuses new requests until UniqueId
                // is set again.
                UniqueId = "";
                Sign = "";
                Token = "";
                XMLTADocument = null;
            }
        }
        /// <summary>
        /// El método "GetClient" es el que realiza el pedido de autenticación y autorización al WS de Autenticación y Autorización.
        /// Recibe como retorno en un objeto XML el ticket de acceso el cual lo archiva en el archivo del Ticket de Acceso.
        /// Como parámetro opcional recibe el path del certificado a utilizar.
        /// <para></para> 
        /// Propiedades de la Clase<br />
        /// ------------------------------------<br />
        /// SubjectName              = Nombre del sujeto del certificado utilizado para firmar.
        /// Service                  = Webservice al que se va a solicitar el ticket de acceso.
        /// UniqueId                 = Identificador enviado en el pedido del ticket de acceso.
        /// <br />
        /// STicketAccesoFileName    = Nombre del archivo del Ticket de Acceso.
        /// Resp_UniqueId            = Número de UniqueId retornado en el último ticket de acceso generado.
        /// ExpirationTime         = Fecha de expiración del ticket de acceso.
        /// GenerationTime         = Fecha de creación de un nuevo ticket de acceso.
        /// Sign                     = Firma obtenida del ticket de acceso.
        /// Token                    = Ticket de Acceso
        /// CertificatePath          = Path donde se encuentra el certificado.
        /// </summary>
        public void GetClient()
        {
            GetClient(string.Empty);
        }
        public void GetClient(string MiCertificatePath)
        {
            //Verifica si se utiliza el certificado indicado o el establecido en los parámetros
            if (string.IsNullOrEmpty(MiCertificatePath))
            {
                _CertificatePath = Parametros_WS.CertificatePath_Value;
            }
            else
            {
                _CertificatePath = MiCertificatePath;
            }
            LoginCMSClient _LoginCMSClient;

            try
            {
                // The environment depends only on whether the certificate path contains
                // "Homologacion", matched case-sensitively. Any other path selects production.
                if (_CertificatePath.Contains("Homologacion"))
                {
                    if (string.IsNullOrEmpty(Parametros_WS.URLHomologacionWSAA_Value))
                    {
                        // A URL looked up here is stored back into Parametros_WS, so later calls
                        // skip the lookup.
                        Parametros_WS.URLHomologacionWSAA_Value = SqlDataAccess.GetParametroTexto("URLFactElectLoginCMSHomologacion");
                    }
                    _LoginCMSClient = new LoginCMSClient("LoginCms", Parametros_WS.URLHomologacionWSAA_Value);
                }
                else
                {
                    if (string.IsNullOrEmpty(Parametros_WS.URLProduccionWSAA_Value))
                    {
                        Parametros_WS.URLProduccionWSAA_Value = SqlDataAccess.GetParametroTexto("URLFactElectLoginCMSProduccion");
                    }
                    _LoginCMSClient = new LoginCMSClient("LoginCms", Parametros_WS.URLProduccionWSAA_Value);
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error en modulo de autentificacion : " + exc.Message, exc.InnerException);
            }
            // Signing happens before the HTTPS settings below are changed; it uses only the local
            // certificate.
            string cmsRequest = SignedTRA();

            // Both settings are process-wide ServicePointManager statics. After the first
            // GetClient they apply to every HTTPS connection in the process. Assigning Tls12
            // replaces any other enabled protocols rather than adding to them.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                string LoginTicketResponse = _LoginCMSClient.loginCms(cmsRequest);//Aqui se produce la comunicación con el ws

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(LoginTicketResponse);

                // Unlike LoadTA, the fields are found by element name anywhere in the reply, not
                // by position.
                Resp_UniqueId = xmlDoc.SelectSingleNode("//uniqueId").InnerText;
                GenerationTime = DateTime.Parse(xmlDoc.SelectSingleNode("//generationTime").InnerText);
                ExpirationTime = DateTime.Parse(xmlDoc.SelectSingleNode("//expirationTime").InnerText);
                Sign = xmlDoc.SelectSingleNode("//sign").InnerText;
                Token = xmlDoc.SelectSingleNode("//token").InnerText;

                //Guardar el ticket en disco.
                if (Parametros_WS.Id_WebService_Value == "ws_sr_constancia_inscripcion")
                {
                    STicketAccesoFileName = Parametros_WS.STicketAccesoFileName;
                }
                else
                {
                    STicketAccesoFileName = "C:\\DalraRio\\RespTA.xml";
                }

                // The whole reply is written as received, and LoadTA parses it on later runs. If
                // anything fails between the delete and the write, no file remains and the next
                // LoadTA requests a new ticket.
                if (File.Exists(STicketAccesoFileName))
                    File.Delete(STicketAccesoFileName);

                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(STicketAccesoFileName))
                {
                    outfile.Write(LoginTicketResponse);
                    outfile.Close();
                }
            }
            catch (Exception exc)
            {

                throw new Exception("Error en Autentificacion : " + exc.Message,exc.InnerException);
            }
        }

        #endregion public

    }
}
