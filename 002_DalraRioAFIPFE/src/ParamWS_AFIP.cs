/*
 * Holds the settings an AFIP web service client needs and fills them from a parameter store. Most
 * settings come as a pair: a Param_ property holding the key to look up, and a matching value
 * property that receives the text SqlDataAccess.GetParametroTexto returns for that key. A caller
 * sets the Param_ keys first, then calls LoadParamLogin to read the login values and check the
 * certificate, or LoadParamsWS to refresh only the two service addresses. When ParamERP is false,
 * both loaders return true without reading anything, so the values stay as the caller set them. A
 * failed read shows up as a false return, not as an exception.
 */
using System;
using DalraRio.Parametros.SqlDataAccess;

namespace DalraRio.AFIP.FE
{
    /// <summary>
    /// Settings carrier whose loaders overwrite value properties in place, so one instance can be
    /// reloaded after its keys change.
    /// </summary>
    public class ParamWS_AFIP
    {
        #region Declaración de Variables Privadas
        /// <summary>
        /// Fields ending in _Value, and CUIT_Homologacion, receive data from the store, while
        /// fields starting with _Param_ hold the lookup keys for them.
        /// </summary>
        private String _UniqueId_Value;
        private String _CUIT_Homologacion;
        private String _URLHomologacionWSAA_Value;
        private String _URLProduccionWSAA_Value;
        private String _CertificatePath_Value;
        private String _Id_WebService_Value;
        private String _Param_Id_Webservice;
        private String _Param_URLHomologacionWSAA;
        private String _Param_URLProduccionWSAA;
        private String _Param_CertificatePath;
        private String _Param_CUIT_homologacion;
        private String _Param_UniqueId;
        private String _URLProduccion_Value;
        private String _URLHomologacion_Value;
        private String _Param_URLHomologacion;
        private string _Param_URLProduccion;
        private String _Param_CBU;
        private String _Param_Alias_CBU;
        /// <summary>
        /// Chooses whether the loaders read from the parameter store (true) or leave every value
        /// untouched (false).
        /// </summary>
        private Boolean _ParamERP;
        private String _CUIT;
        private String _sTicketAccesoFileName;
        /// <summary>
        /// Set only by LoadParamLogin, after the certificate path has been read.
        /// </summary>
        private ChkPfx _Pfx;
        private String _CBU_FacturaDeCredito;
        private String _AliasCBU_FacturaDeCredito;
        private String _ReferenciaComercial;
        private string _Param_TipoRegistro_MiPyMEsM;
        private string _TipoRegistro_MiPyMEsM;
        #endregion

        #region Métodos de Acceso
        public string Param_TipoRegistro_MiPyMEsM { get => _Param_TipoRegistro_MiPyMEsM; set => _Param_TipoRegistro_MiPyMEsM = value; }
        public string TipoRegistro_MiPyMEsM { get => _TipoRegistro_MiPyMEsM; set => _TipoRegistro_MiPyMEsM = value; }
        public string ReferenciaComercial { get => _ReferenciaComercial; set => _ReferenciaComercial = value; }
        public String AliasCBU_FacturaDeCredito { get => _AliasCBU_FacturaDeCredito; set => _AliasCBU_FacturaDeCredito = value; }
        public String CBU_FacturaDeCredito { get => _CBU_FacturaDeCredito; set => _CBU_FacturaDeCredito = value; }
        public ChkPfx Pfx { get => _Pfx; set => _Pfx = value; }
        public String STicketAccesoFileName { get => _sTicketAccesoFileName; set => _sTicketAccesoFileName = value; }
        public String CUIT { get => _CUIT; set => _CUIT = value; }
        public Boolean ParamERP { get => _ParamERP; set => _ParamERP = value; }
        public String Param_URLProduccion { get => _Param_URLProduccion; set => _Param_URLProduccion = value; }
        public String Param_URLHomologacion { get => _Param_URLHomologacion; set => _Param_URLHomologacion = value; }
        public String URLHomologacion_Value { get => _URLHomologacion_Value; set => _URLHomologacion_Value = value; }
        public String URLProduccion_Value { get => _URLProduccion_Value; set => _URLProduccion_Value = value; }
        public String UniqueId_Value { get => _UniqueId_Value; set => _UniqueId_Value = value; }
        public String Param_UniqueId { get => _Param_UniqueId; set => _Param_UniqueId = value; }
        public String Param_CUIT_homologacion { get => _Param_CUIT_homologacion; set => _Param_CUIT_homologacion = value; }
        public String CUIT_Homologacion { get => _CUIT_Homologacion; set => _CUIT_Homologacion = value; }
        public String Param_CertificatePath { get => _Param_CertificatePath; set => _Param_CertificatePath = value; }
        public String Param_URLProduccionWSAA { get => _Param_URLProduccionWSAA; set => _Param_URLProduccionWSAA = value; }
        public String Param_URLHomologacionWSAA { get => _Param_URLHomologacionWSAA; set => _Param_URLHomologacionWSAA = value; }
        public String Param_Id_Webservice { get => _Param_Id_Webservice; set => _Param_Id_Webservice = value; }
        public String Id_WebService_Value { get => _Id_WebService_Value; set => _Id_WebService_Value = value; }
        public String CertificatePath_Value { get => _CertificatePath_Value; set => _CertificatePath_Value = value; }
        public String URLProduccionWSAA_Value { get => _URLProduccionWSAA_Value; set => _URLProduccionWSAA_Value = value; }
        public String URLHomologacionWSAA_Value { get => _URLHomologacionWSAA_Value; set => _URLHomologacionWSAA_Value = value; }
        #endregion

        #region Out of the box methods
        /// <summary>
        /// Defaults to reading from the parameter store, so the loaders query it unless false is
        /// passed.
        /// </summary>
        public ParamWS_AFIP() : this(true)
        {
        }

        public ParamWS_AFIP(Boolean ParamERP)
        {
            this.ParamERP = ParamERP;
        }
        #endregion

        public String Param_CBU { get => _Param_CBU; set => _Param_CBU = value; }
        public String Param_Alias_CBU { get => _Param_Alias_CBU; set => _Param_Alias_CBU = value; }

        /// <summary>
        /// Reads the login settings in a fixed order, then checks the certificate at the path just
        /// read. Any exception from a read or from the check turns into false. Values assigned
        /// before the failure keep their new contents, and later ones keep their old contents.
        /// </summary>
        public Boolean LoadParamLogin()
        {
            if (!ParamERP) return true;
            try
            {
                // These six reads run on every call whatever their keys hold; only the two address
                // keys below are tested first.
                CertificatePath_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_CertificatePath);
                Id_WebService_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_Id_Webservice);
                URLHomologacionWSAA_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLHomologacionWSAA);
                URLProduccionWSAA_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLProduccionWSAA);
                CUIT_Homologacion = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_CUIT_homologacion);
                UniqueId_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_UniqueId);

                // Reads the URL only when a key is named; a null or empty key leaves
                // URLHomologacion_Value unchanged.
                if (!String.IsNullOrEmpty(Param_URLHomologacion))
                {
                    URLHomologacion_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLHomologacion);
                }

                // Same rule as the testing address.
                if (!String.IsNullOrEmpty(Param_URLProduccion))
                {
                    URLProduccion_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLProduccion);
                }
                // The exact, case-sensitive text "wsfe" is required. For any other service id, the
                // CBU, alias and registration type keep whatever they held before the call.
                if (Id_WebService_Value == "wsfe")
                {
                    CBU_FacturaDeCredito = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_CBU);
                    AliasCBU_FacturaDeCredito = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_Alias_CBU);
                    TipoRegistro_MiPyMEsM = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_TipoRegistro_MiPyMEsM);
                }

                // A new ChkPfx replaces the previous one on each call that gets this far. If
                // Checkeing throws, _Pfx still points to this new object while the method returns
                // false.
                _Pfx = new ChkPfx();
                // Runs last so that it receives the path read earlier in this call.
                _Pfx.Checkeing(CertificatePath_Value);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads only the testing and production service addresses. Unlike LoadParamLogin, it
        /// touches no certificate, WSAA address, id or CUIT values.
        /// </summary>
        public Boolean LoadParamsWS()
        {
            // With ParamERP false, nothing is read and the call still counts as a success.
            if (!ParamERP) return true;
            try
            {
                // Same rule as LoadParamLogin: a null or empty key leaves the value unchanged.
                if (!String.IsNullOrEmpty(Param_URLHomologacion))
                {
                    URLHomologacion_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLHomologacion);
                }
                if (!String.IsNullOrEmpty(Param_URLProduccion))
                {
                    URLProduccion_Value = Parametros.SqlDataAccess.SqlDataAccess.GetParametroTexto(Param_URLProduccion);
                }
                // Also returns true when both keys are empty and nothing was read.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
