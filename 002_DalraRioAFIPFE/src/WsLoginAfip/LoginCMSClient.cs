namespace DalraRio.AFIP.FE.WsLoginAfip {

    /// <summary>
    /// Contract of the authentication and authorization service (WSAA): loginCms takes the signed
    /// login ticket request (CMS in Base64) as in0 and returns the login ticket response XML as
    /// loginCmsReturn.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://wsaa.view.sua.dvadac.desein.afip.gov", ConfigurationName="WsLoginAfip.LoginCMS")]
    public interface LoginCMS {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="loginCmsReturn")]
        string loginCms(string in0);
    }

    public class LoginCMSClient : System.ServiceModel.ClientBase<LoginCMS>, LoginCMS {

        /// <summary>
        /// As in ServiceSoapClient, the binding is built from the address.
        /// </summary>
        public LoginCMSClient(string endpointConfigurationName, string remoteAddress) :
                base(WsFev1Afip.ServiceSoapClient.GetBinding(remoteAddress), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }

        public string loginCms(string in0) {
            return base.Channel.loginCms(in0);
        }
    }
}
