/*
 * Holds per-user state: the company and user objects, the chosen branch, deposit and address ids,
 * a branch list, security action names and a list of key/value parameters. Identity and display
 * values such as GuidEmpresa, NombreUsuario, Titulo and CUIT are read through from the held
 * EmpresaEnt and UsuarioEnt rather than stored. Parameters arrive through SetParametros and are
 * read by key through the typed GetParametro* helpers. Three flag properties read their parameter
 * once and cache it, so SetParametros has to run before those flags are first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Entities
{
    public class AutenticacionEnt
    {

        private string _Environment;
        private string _PublishedVersion;
        /// <summary>
        /// _Empresa and _Usuario start as empty instances, so GuidEmpresa, GuidUsuario,
        /// NombreUsuario and the other read-through getters return default values instead of
        /// failing until real objects are assigned; assigning null removes that cover.
        /// </summary>
        private EmpresaEnt _Empresa = new EmpresaEnt();
        private Guid _GuidSucursal;
        private Guid _GuidDeposito;
        private Guid _GuidDireccion;
        private UsuarioEnt _Usuario = new UsuarioEnt();
        /// <summary>
        /// Guid.Empty here means the price list has not been loaded yet; GuidPrecioLista fills it
        /// from the parameters on first read.
        /// </summary>
        private Guid _GuidPrecioLista = Guid.Empty;
        private List<Guid> _GuidSucursales;
        /// <summary>
        /// _Sucursales and _GuidSucursales are set together, and only by the Sucursales setter, so
        /// the Guid list is a snapshot of the last list assigned.
        /// </summary>
        private List<SucursalEnt> _Sucursales;
        private string _CUIT;
        private string _CertificatePath;
        private List<string> _SeguridadAcciones = new List<string>();
        private List<ParametroEnt> _Parametros = new List<ParametroEnt>();
        public string Titulo
        {
            get
            {
                // Joins the company Descripcion (empty when Empresa is null), PublishedVersion,
                // the derived Environment and the user's Nombre, so values D, V, E and N give "D V
                // E (N)".
                return string.Format("{0} {1} {2} ({3})", Empresa != null ? Empresa.Descripcion : string.Empty, PublishedVersion, Environment, Usuario.Nombre);
            }
        }
        public string Environment
        {
            get
            {
                // Only the exact value "PROD" is replaced, and only while a company is set: Codigo
                // 15 gives "Cod.15". Any other stored value, including null, is returned
                // unchanged.
                return _Environment == "PROD" && _Empresa != null ? string.Format("Cod.{0}", _Empresa.Codigo) : _Environment;
            }
            set
            {
                _Environment = value;
            }
        }
        public string PublishedVersion
        {
            get
            {
                return _PublishedVersion;
            }
            set
            {
                _PublishedVersion = value;
            }
        }
        public EmpresaEnt Empresa
        {
            get
            {
                return _Empresa;
            }
            set
            {
                _Empresa = value;
            }
        }
        public Guid GuidEmpresa { get { return _Empresa.Guid; } }
        public EmpresaTipo EmpresaTipo { get { return (EmpresaTipo)Empresa.IdEmpresaTipo; } }
        public Guid GuidSucursal
        {
            get
            {
                return _GuidSucursal;
            }
            set
            {
                _GuidSucursal = value;
            }
        }
        public string NombreSucursal
        {
            get
            {
                string s;
                try
                {
                    // Find returns null when no branch matches, and the following .Nombre then
                    // throws. The catch turns that case, and a null Sucursales list, into an empty
                    // name.
                    s = Sucursales.Find(p => p.Guid == _GuidSucursal).Nombre;
                }
                catch
                {
                    s = string.Empty;
                }
                return s;
            }
        }
        public Guid GuidDeposito
        {
            get
            {
                return _GuidDeposito;
            }
            set
            {
                _GuidDeposito = value;
            }
        }
        public Guid GuidDireccion
        {
            get
            {
                return _GuidDireccion;
            }
            set
            {
                _GuidDireccion = value;
            }
        }

        public UsuarioEnt Usuario
        {
            get
            {
                return _Usuario;
            }
            set
            {
                _Usuario = value;
            }
        }
        public Guid GuidUsuario
        {
            get
            {
                return _Usuario.Guid;
            }
        }
        public Guid? GuidCaja
        {
            get
            {
                return _Usuario.GuidCaja;
            }
        }
        public string NombreUsuario
        {
            get
            {
                return _Usuario.Nombre;
            }
        }
        public string UserName
        {
            get
            {
                return _Usuario.UserName;
            }
        }

        public List<Guid> GuidSucursales
        {
            get
            {
                return _GuidSucursales;
            }
        }

        public List<SucursalEnt> Sucursales
        {
            get
            {
                return _Sucursales;
            }
            set
            {
                _Sucursales = value;
                // The Guid list is rebuilt on every assignment and keeps the branch order; null in
                // gives null out. Adding to or removing from the assigned list afterwards does not
                // update GuidSucursales.
                _GuidSucursales = _Sucursales == null ? null : _Sucursales.Select(s => s.Guid).ToList();
            }
        }

        public string CUIT
        {
            get
            {
                // A CUIT set explicitly wins; null or "" falls back to the company's
                // NroImpositivo.
                return string.IsNullOrEmpty(_CUIT) ? Empresa.NroImpositivo : _CUIT;
            }
            set
            {
                _CUIT = value;
            }
        }
        
        public string CertificatePath
        {
            get
            {
                return _CertificatePath;
            }
            set
            {
                _CertificatePath = value;
            }
        }

        //PARAMETROS
        private bool? _OperaConCodigoItem;
        /// <summary>
        /// These nullable flags cache parameter lookups: null means not read yet. Once read, the
        /// value is kept for the life of the object, even when it is only the false default.
        /// </summary>
        private bool? _OperaConEstadoItems;
        private bool? _VerCodigosDeBarras;

        public List<VistasFormEnt> Forms { get; set; }
        public List<VistasGrillaEnt> Grillas { get; set; }
        public bool IsSysAminUser
        {
            get
            {
                // Compares the user's Guid with one fixed Guid; a null Usuario gives false instead
                // of throwing.
                return _Usuario != null && _Usuario.Guid == Guid.Parse("19A1BDA1-8BF3-4CB0-B49E-B47CBAA550F4");
            }
        }
        public Guid GuidPrecioLista
        { 
            get 
            {
                // An absent "GuidPrecioListaDefault" parameter leaves Guid.Empty, so the lookup is
                // tried again on each read until the parameter exists. A present but malformed
                // value makes Guid.Parse throw here.
                if (_GuidPrecioLista == Guid.Empty)
                {
                    _GuidPrecioLista = GetParametroGuid("GuidPrecioListaDefault");
                }
                return _GuidPrecioLista; 
            }
        }
        public bool OperaConCodigoItem
        {
            get
            {
                if (!_OperaConCodigoItem.HasValue)
                {
                    // Read only once: if SetParametros runs after this first read, the new
                    // parameter value is not seen.
                    _OperaConCodigoItem = GetParametroLogico("OperaConCodigoItem");
                }
                return _OperaConCodigoItem.Value;
            }
        }
        public bool OperaConEstadoItems
        {
            get
            {
                if (!_OperaConEstadoItems.HasValue)
                {
                    _OperaConEstadoItems = GetParametroLogico("OperaConEstadoItems");
                }
                return _OperaConEstadoItems.Value;
            }
        }
        public bool VerCodigosDeBarras
        {
            get
            {
                if (!_VerCodigosDeBarras.HasValue)
                {
                    _VerCodigosDeBarras = GetParametroLogico("VerCodigosDeBarras");
                }
                return _VerCodigosDeBarras.Value;
            }
        }

        //PARAMETROS
        public void SetParametros(List<ParametroEnt> Parametros)
        {
            // Replaces the list by reference and does not reset the cached flags, so call this
            // before reading OperaConCodigoItem, OperaConEstadoItems or VerCodigosDeBarras.
            _Parametros = Parametros;
        }
        public ParametroEnt GetParametro(string Clave)
        {
            // Keys are compared with case-sensitive ordinal Equals, and the first match wins when
            // a key repeats. No match returns null, which each typed getter below treats as an
            // absent key.
            return _Parametros.Where(p => p.Clave.Equals(Clave)).FirstOrDefault();
        }
        public string GetParametroTexto(string Clave)
        {
            return GetParametro(Clave) != null ? GetParametro(Clave).Valor : string.Empty;
        }
        public DateTime GetParametroFecha(string Clave, DateTime? ValorDefault = null)
        {
            // An absent key returns ValorDefault, or DateTime.MinValue when none is given. A
            // present key is parsed with the current culture, and a bad value throws rather than
            // falling back to the default.
            return GetParametro(Clave) == null ? ValorDefault ?? DateTime.MinValue : DateTime.Parse(GetParametro(Clave).Valor);
        }
        public int GetParametroEntero(string Clave, int ValorDefault = 0)
        {
            // The default applies only when the key is missing; a present but non-numeric value
            // throws.
            return GetParametro(Clave) != null ? int.Parse(GetParametro(Clave).Valor) : ValorDefault;
        }
        public decimal GetParametroDecimal(string Clave, decimal ValorDefault = 0)
        {
            return GetParametro(Clave) != null ? decimal.Parse(GetParametro(Clave).Valor) : ValorDefault;
        }
        public bool GetParametroLogico(string Clave, bool ValorDefault = false)
        {
            // bool.Parse accepts "true" or "false" in any letter case, with or without surrounding
            // spaces; other text such as "1" throws.
            return GetParametro(Clave) != null ? bool.Parse(GetParametro(Clave).Valor) : ValorDefault;
        }
        public Guid GetParametroGuid(string Clave, Guid? ValorDefault = null)
        {
            return GetParametro(Clave) == null ? ValorDefault ?? Guid.Empty : Guid.Parse(GetParametro(Clave).Valor);
        }
        public List<Guid> GetParametroGuidList(string Clave)
        {
            try
            {
                List<Guid> guids = new List<Guid>();
                // A missing key makes GetParametro return null, so this line throws and the catch
                // turns that into an empty list.
                string valor = GetParametro(Clave).Valor;

                if (!string.IsNullOrEmpty(valor))
                {
                    string[] strs = valor.Split(';');
                    foreach (string s in strs)
                    {
                        // "a; b" yields two Guids. A single bad entry, or a trailing ';' that
                        // leaves an empty token, sends control to the catch, so the whole result
                        // is empty rather than partial.
                        guids.Add(Guid.Parse(s.Trim()));
                    }
                }
                return guids;
            }
            catch
            {
                return new List<Guid>();
            }
        }
        public List<int> GetParametroIntList(string Clave)
        {
            try
            {
                List<int> enteros = new List<int>();
                string valor = GetParametro(Clave).Valor;

                if (!string.IsNullOrEmpty(valor))
                {
                    string[] strs = valor.Split(';');
                    foreach (string s in strs)
                    {
                        // "1; 2" gives [1, 2], while "1;;2" gives an empty list, because the empty
                        // middle token fails int.Parse.
                        enteros.Add(int.Parse(s.Trim()));
                    }
                }
                return enteros;
            }
            catch
            {
                return new List<int>();
            }
        }
        public List<string> SeguridadAcciones
        {
            get
            {
                return _SeguridadAcciones;
            }
            set
            { _SeguridadAcciones = value;
            }
        }
        public bool Puede(string Accion)
        {
            // Exact, case-sensitive membership test against the action names assigned to
            // SeguridadAcciones.
            return _SeguridadAcciones.Contains(Accion);
        }
        public VistasGrillaEnt GetGrilla(int Codigo)
        {
            // Returns the first grid with the given Codigo, or null when none matches.
            return Grillas.Where(p => p.Codigo == Codigo).FirstOrDefault();
        }
    }
}
