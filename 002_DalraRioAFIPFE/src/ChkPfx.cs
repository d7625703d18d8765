/*
 * Opens a PKCS#12 certificate file and copies the subject's name, validity dates and CUIT text
 * into properties. Checkeing drives the work: it calls OpenCertificate, which picks the given path
 * or a fixed default, records it for CertificatePath and loads the file without a password, then
 * slices the subject distinguished name. IfChecking tells whether the latest Checkeing call
 * finished.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace DalraRio.AFIP.FE
{
    public class ChkPfx
    {
        private string _CertificatePath;
        private DateTime _ValidoDesde;
        private DateTime _ValidoHasta;
        private string _NombreEntidad;
        private string _ServerHostName;
        private string _PrivateKey;
        private string _PublicKey;
        private string _CUIT;
        /// <summary>
        /// Becomes true only after every property in Checkeing has been filled, and false when any
        /// step throws; it has no setter, so only Checkeing changes it.
        /// </summary>
        private bool _IfChecking;
        public bool IfChecking
        {
            get { return _IfChecking; }
        }
        public string CUIT
        {
            get { return _CUIT; }
            set { _CUIT = value; }
        }
        public string ServerHostName
        {
            get { return _ServerHostName; }
            set { _ServerHostName = value; }
        }
        public string NombreEntidad
        {
            get { return _NombreEntidad; }
            set { _NombreEntidad = value; }
        }
        public DateTime ValidoHasta
        {
            get { return _ValidoHasta; }
            set { _ValidoHasta = value; }
        }
        public DateTime ValidoDesde
        {
            get { return _ValidoDesde; }
            set { _ValidoDesde = value; }
        }
        public string CertificatePath
        {
            get { return _CertificatePath; }
        }
        public void Checkeing(string pfx)
        {
            try
            {
                X509Certificate2 m_cert = OpenCertificate(pfx);

                // Keeps everything after the first "CN=" up to the end of the distinguished name,
                // so any components written after CN stay in the text; ServerHostName gets the
                // same value.
                NombreEntidad = m_cert.SubjectName.Name.Substring(m_cert.SubjectName.Name.IndexOf("CN=") + 3);
                ServerHostName = m_cert.SubjectName.Name.Substring(m_cert.SubjectName.Name.IndexOf("CN=") + 3);
                ValidoDesde = m_cert.NotBefore;
                ValidoHasta = m_cert.NotAfter;
                // The slice starts one character after the "=" of "=CUIT", so it begins with the
                // four letters CUIT and keeps the next 12 characters, 16 in all; a name too short
                // past the match makes Substring throw into the catch below.
                CUIT = m_cert.SubjectName.Name.Substring(m_cert.SubjectName.Name.IndexOf("=CUIT") + 1, 16);
                _IfChecking = true;

            }
            catch (Exception exc)
            {
                _IfChecking = false;
                // Rethrows as a plain Exception whose message holds the original message and stack
                // trace text, so callers see neither the original type nor an InnerException.
                throw new Exception(exc.Message + " " + exc.StackTrace);
            }
        }
        private X509Certificate2 OpenCertificate()
        {
            return OpenCertificate(string.Empty);

        }
        private X509Certificate2 OpenCertificate(string CertificatePath)
        {
            // An empty string selects the fixed default file below; any other value becomes the
            // path that CertificatePath reports afterwards.
            if (CertificatePath != string.Empty)
            {
                _CertificatePath = CertificatePath;
            }
            else
            {
                _CertificatePath = "C:\\DalraRio\\certificado.pfx";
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
    }
}
