/*
 * Stores one company record: its identity (Guid, Codigo, IdEmpresaTipo), names, tax and document
 * numbers, an address split into parts, contact data, and billing-related values such as Abono,
 * FechaCobro and MercadoPagoEmail. Every member except Responsable and Descripcion is a plain
 * stored value with no checks; those two build display names from the name fields. Within this
 * code, AutenticacionEnt reads Guid, Codigo, IdEmpresaTipo, NroImpositivo and Descripcion from the
 * instance it holds.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class EmpresaEnt
    {
        private System.Guid _Guid;
        /// <summary>
        /// Codigo is the number AutenticacionEnt.Environment shows as "Cod.{Codigo}" when the
        /// environment is PROD; it is 0 when never set.
        /// </summary>
        private int _Codigo;
        /// <summary>
        /// Stored as an int; AutenticacionEnt casts it to EmpresaTipo without checking that the
        /// value is defined.
        /// </summary>
        private int _IdEmpresaTipo;
        private string _Apellido;
        private string _Nombres;
        private string _NombreFantasia;
        private string _NroDocumento;
        /// <summary>
        /// NroImpositivo is the fallback AutenticacionEnt.CUIT returns when no CUIT was set there.
        /// </summary>
        private string _NroImpositivo;
        private string _NroIIBB;
        private string _Contribuyente;
        /// <summary>
        /// The Nullable&lt;&gt; fields allow a missing value, and null stays distinct from 0 or
        /// false; the plain int and bool fields instead default to 0 and false.
        /// </summary>
        private System.Nullable<System.Guid> _GuidDireccion;
        private string _Calle;
        private string _Numero;
        private string _CodPostal;
        /// <summary>
        /// IdLocalidad and IdProvincia are nullable ids, kept separate from the text address fields
        /// Calle, Numero and CodPostal.
        /// </summary>
        private Nullable<int> _IdLocalidad;
        private Nullable<int> _IdProvincia;
        private string _EntreCalle1;
        private string _EntreCalle2;
        private string _Telefono;
        private string _Email;
        /// <summary>
        /// FechaInicioActividades and FechaCobro are nullable, so an unset date reads as null
        /// rather than DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _FechaInicioActividades;
        /// <summary>
        /// Activo is a plain bool, so a new instance starts as false until it is set.
        /// </summary>
        private bool _Activo;
        /// <summary>
        /// Nullable here, while LicencyEnt keeps a non-nullable flag of the same name that defaults
        /// to true; null here means no value was stored.
        /// </summary>
        private System.Nullable<bool> _RequiereComprobPago;
        private System.Nullable<decimal> _Abono;
        /// <summary>
        /// Salgo, like Abono, is a nullable decimal, so null is distinct from 0.
        /// </summary>
        private System.Nullable<decimal> _Salgo;
        private System.Nullable<System.DateTime> _FechaCobro;
        private System.Nullable<bool> _Suscripcion;
        /// <summary>
        /// MercadoPagoEmail is a plain string with no format check on assignment.
        /// </summary>
        private string _MercadoPagoEmail;
        private System.Nullable<int> _IdEtiqueta;
        public System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
            }
        }

        public int Codigo
        {
            get
            {
                return _Codigo;
            }
            set
            {
                _Codigo = value;
            }
        }

        public int IdEmpresaTipo
        {
            get
            {
                return _IdEmpresaTipo;
            }
            set
            {
                _IdEmpresaTipo = value;
            }
        }

        public string Apellido
        {
            get
            {
                return _Apellido;
            }
            set
            {
                _Apellido = value;
            }
        }

        public string Nombres
        {
            get
            {
                return _Nombres;
            }
            set
            {
                _Nombres = value;
            }
        }

        public string NombreFantasia
        {
            get
            {
                return _NombreFantasia;
            }
            set
            {
                _NombreFantasia = value;
            }
        }

        public string NroDocumento
        {
            get
            {
                return _NroDocumento;
            }
            set
            {
                _NroDocumento = value;
            }
        }

        public string NroImpositivo
        {
            get
            {
                return _NroImpositivo;
            }
            set
            {
                _NroImpositivo = value;
            }
        }

        public string NroIIBB
        {
            get
            {
                return _NroIIBB;
            }
            set
            {
                _NroIIBB = value;
            }
        }

        public string Contribuyente
        {
            get
            {
                return _Contribuyente;
            }
            set
            {
                _Contribuyente = value;
            }
        }

        public Nullable<System.Guid> GuidDireccion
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

        public string Calle
        {
            get
            {
                return _Calle;
            }
            set
            {
                _Calle = value;
            }
        }

        public string Numero
        {
            get
            {
                return _Numero;
            }
            set
            {
                _Numero = value;
            }
        }

        public string CodPostal
        {
            get
            {
                return _CodPostal;
            }
            set
            {
                _CodPostal = value;
            }
        }

        public Nullable<int> IdLocalidad
        {
            get
            {
                return _IdLocalidad;
            }
            set
            {
                _IdLocalidad = value;
            }
        }

        public Nullable<int> IdProvincia
        {
            get
            {
                return _IdProvincia;
            }
            set
            {
                _IdProvincia = value;
            }
        }

        public string EntreCalle1
        {
            get
            {
                return _EntreCalle1;
            }
            set
            {
                _EntreCalle1 = value;
            }
        }

        public string EntreCalle2
        {
            get
            {
                return _EntreCalle2;
            }
            set
            {
                _EntreCalle2 = value;
            }
        }

        public string Telefono
        {
            get
            {
                return _Telefono;
            }
            set
            {
                _Telefono = value;
            }
        }

        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
            }
        }

        public Nullable<System.DateTime> FechaInicioActividades
        {
            get
            {
                return _FechaInicioActividades;
            }
            set
            {
                _FechaInicioActividades = value;
            }
        }

        public bool Activo
        {
            get
            {
                return _Activo;
            }
            set
            {
                _Activo = value;
            }
        }

        public Nullable<bool> RequiereComprobPago
        {
            get
            {
                return _RequiereComprobPago;
            }
            set
            {
                _RequiereComprobPago = value;
            }
        }

        public Nullable<decimal> Abono
        {
            get
            {
                return _Abono;
            }
            set
            {
                _Abono = value;
            }
        }

        public Nullable<decimal> Salgo
        {
            get
            {
                return _Salgo;
            }
            set
            {
                _Salgo = value;
            }
        }

        public Nullable<System.DateTime> FechaCobro
        {
            get
            {
                return _FechaCobro;
            }
            set
            {
                _FechaCobro = value;
            }
        }

        public Nullable<bool> Suscripcion
        {
            get
            {
                return _Suscripcion;
            }
            set
            {
                _Suscripcion = value;
            }
        }

        public string MercadoPagoEmail
        {
            get
            {
                return _MercadoPagoEmail;
            }
            set
            {
                _MercadoPagoEmail = value;
            }
        }

        public Nullable<int> IdEtiqueta
        {
            get
            {
                return _IdEtiqueta;
            }
            set
            {
                _IdEtiqueta = value;
            }
        }

        /// <summary>
        /// The constructor does nothing, so every field keeps its language default: Guid is
        /// Guid.Empty and Codigo is 0.
        /// </summary>
        public EmpresaEnt()
        {

        }
        public string Responsable
        {
            get
            {
                // Starts from Apellido and appends a space and Nombres only when Nombres is
                // non-empty, so A and N give "A N" and A alone gives "A". If Apellido is null and
                // Nombres is N, concatenation treats null as empty and the result is " N", with a
                // leading space.
                string s = _Apellido;
                if (!string.IsNullOrEmpty(_Nombres))
                {
                    s += " " + _Nombres;
                }
                return s;
            }
        }
        public string Descripcion
        {
            get
            {
                string s;
                // A non-empty NombreFantasia wins outright; otherwise the name is built from
                // Apellido and Nombres as in Responsable, but through the properties rather than
                // the fields.
                if (!string.IsNullOrEmpty(NombreFantasia))
                {
                    s = NombreFantasia;
                }
                else
                {
                    // With NombreFantasia empty and both Apellido and Nombres null, the result is
                    // null, which string.Format in AutenticacionEnt.Titulo renders as an empty
                    // slot.
                    s = Apellido;
                    if (!string.IsNullOrEmpty(Nombres))
                    {
                        s += " " + Nombres;
                    }
                }
                return s;
            }
        }
    }
}
