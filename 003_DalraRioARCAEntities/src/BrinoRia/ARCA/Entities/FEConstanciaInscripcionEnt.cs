/*
 * Models a contributor record as a tree of plain mutable objects. FEConstanciaInscripcionEnt wraps
 * one PersonaAFIP. That object groups DatosGenerales (with its DomicilioFiscal and
 * DependenciaAFIP), a Monotributo block and a RegimenGeneral block holding lists of Actividad,
 * Categoria, Impuesto, Relacion and Regimen items, plus Metadata and two error holders.
 * Constructors and lazy getters make sure that every class-typed and list-typed member reachable
 * from a new root, strings aside, starts non-null, although every setter accepts null and can undo
 * that. All these types are nested in FEConstanciaInscripcionEnt, so outside code names them as
 * FEConstanciaInscripcionEnt.PersonaAFIP and so on.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrinoRia.ARCA.Entities
{
    
   /// <summary>
   /// Root of the object tree. The Serializable attribute sits on this outer class only; the nested
   /// types are separate classes and do not pick it up from their enclosing class.
   /// </summary>
   [Serializable]
   public class FEConstanciaInscripcionEnt
    {        
        private PersonaAFIP _ContribuyenteConsultado;

        /// <summary>
        /// The single PersonaAFIP the root holds. Assigning replaces the whole subtree at once, and
        /// assigning null leaves the root with none.
        /// </summary>
        public PersonaAFIP ContribuyenteConsultado
        {
            get
            {
                return _ContribuyenteConsultado;
            }

            set
            {
                _ContribuyenteConsultado = value;
            }
        }

        /// <summary>
        /// Creating the PersonaAFIP here starts a chain of constructors that builds the whole
        /// sub-object tree. A new root can therefore be filled at once through chains such as
        /// ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.Localidad.
        /// </summary>
        public FEConstanciaInscripcionEnt()
        {
            _ContribuyenteConsultado = new PersonaAFIP();
        }

        /// <summary>
        /// Groups the per-person blocks. In expressions inside this class, the simple name Regimen
        /// means the string property below, not the nested Regimen class, whose instances live in
        /// RegimenGeneral.Regimenes.
        /// </summary>
        public class PersonaAFIP
        {

            private Monotributo _Monotributo;

            private RegimenGeneral _RegimenGeneral;

            /// <summary>
            /// The only field of PersonaAFIP that the constructor leaves null. It is free text,
            /// stored apart from the RegimenGeneral object and from the Regimen items.
            /// </summary>
            private string _Regimen;

            private ErrConstancia _ErrorEnConstancia;

            private ErrRegimen _ErrorEnRegimen;

            private Metadata _MetaData;

            private DatosGenerales _DatosGenerales;

            /// <summary>
            /// Builds all six object-typed members, so none of them starts null. Monotributo and
            /// RegimenGeneral then guarantee non-null lists in their own way, and DatosGenerales
            /// builds its two address objects.
            /// </summary>
            public PersonaAFIP()
            {
                _MetaData = new Metadata();
                _Monotributo = new Monotributo();
                _RegimenGeneral = new RegimenGeneral();
                _DatosGenerales = new DatosGenerales();
                _ErrorEnConstancia = new ErrConstancia();
                _ErrorEnRegimen = new ErrRegimen();
            }


            public DatosGenerales DatosGenerales
            {
                get
                {
                    return _DatosGenerales;
                }

                set
                {
                    _DatosGenerales = value;
                }
            }

            /// <summary>
            /// Metadata has its own ServidorProceso, stored apart from
            /// DatosGenerales.ServidorProceso; nothing here copies one into the other.
            /// </summary>
            public Metadata MetaData
            {
                get
                {
                    return _MetaData;
                }

                set
                {
                    _MetaData = value;
                }
            }

            /// <summary>
            /// Assigning null here discards the pre-built ErrRegimen, so a later chain such as
            /// ErrorEnRegimen.Error would hit a null reference.
            /// </summary>
            public ErrRegimen ErrorEnRegimen
            {
                get
                {
                    return _ErrorEnRegimen;
                }

                set
                {
                    _ErrorEnRegimen = value;
                }
            }

            public ErrConstancia ErrorEnConstancia
            {
                get
                {
                    return _ErrorEnConstancia;
                }

                set
                {
                    _ErrorEnConstancia = value;
                }
            }

            /// <summary>
            /// Monotributo and RegimenGeneral hold lists of the same item classes. Which block an
            /// item belongs to is not recorded on the item, except through whatever a caller writes
            /// into its RegimenGeneral flag, and nothing here sets that flag.
            /// </summary>
            public RegimenGeneral RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public Monotributo Monotributo
            {
                get
                {
                    return _Monotributo;
                }

                set
                {
                    _Monotributo = value;
                }
            }

            public string Regimen
            {
                get
                {
                    return _Regimen;
                }

                set
                {
                    _Regimen = value;
                }
            }

        }
        /// <summary>
        /// Address-and-id record that DatosGenerales creates in its constructor. The two numeric
        /// ids are int and read 0 until set, and the strings read null. No member checks or formats
        /// its value.
        /// </summary>
        public class DependenciaAFIP
        {


            private int _Iddependencia;

            private   string _Descripcion;

            private   string _CodPostal;

            private   string _Direccion;

            private   int _IdProvincia;

            private   string _Provincia;

            private   string _Localidad;

            public string Localidad
            {
                get
                {
                    return _Localidad;
                }

                set
                {
                    _Localidad = value;
                }
            }

            public string Provincia
            {
                get
                {
                    return _Provincia;
                }

                set
                {
                    _Provincia = value;
                }
            }

            public int IdProvincia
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

            public string Direccion
            {
                get
                {
                    return _Direccion;
                }

                set
                {
                    _Direccion = value;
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

            public string Descripcion
            {
                get
                {
                    return _Descripcion;
                }

                set
                {
                    _Descripcion = value;
                }
            }

            public int Iddependencia
            {
                get
                {
                    return _Iddependencia;
                }

                set
                {
                    _Iddependencia = value;
                }
            }
        }

        /// <summary>
        /// Address record built by the DatosGenerales constructor. IdDatoAdicional is a string
        /// while IdProvincia is an int, so the two ids are stored and compared differently, and an
        /// unset IdProvincia reads 0.
        /// </summary>
        public class DomicilioFiscal
        {
            private   string _TipoDomicilio;

            private   string _Direccion;

            private   string _Localidad;

            private   string _CodPostal;

            private   int _IdProvincia;

            private   string _Provincia;

            private   string _IdDatoAdicional;

            private   string _DatoAdicional;

            public string DatoAdicional
            {
                get
                {
                    return _DatoAdicional;
                }

                set
                {
                    _DatoAdicional = value;
                }
            }

            public string IdDatoAdicional
            {
                get
                {
                    return _IdDatoAdicional;
                }

                set
                {
                    _IdDatoAdicional = value;
                }
            }

            public string Provincia
            {
                get
                {
                    return _Provincia;
                }

                set
                {
                    _Provincia = value;
                }
            }

            public int IdProvincia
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

            public string Localidad
            {
                get
                {
                    return _Localidad;
                }

                set
                {
                    _Localidad = value;
                }
            }

            public string Direccion
            {
                get
                {
                    return _Direccion;
                }

                set
                {
                    _Direccion = value;
                }
            }

            public string TipoDomicilio
            {
                get
                {
                    return _TipoDomicilio;
                }

                set
                {
                    _TipoDomicilio = value;
                }
            }
        }
        /// <summary>
        /// Has no constructor. Instead, each list getter creates an empty list on first read when
        /// its field is null. Callers can add items straight away, and a null assignment is undone
        /// by the next read, which returns a new empty list.
        /// </summary>
        public class Monotributo
        {
            private   List<Relacion> _ComponentesSociedad;

            private   List<Categoria> _Categorias;

            private   List<Actividad> _Actividades;

            private   List<Impuesto> _Impuestos;

            public List<Impuesto> Impuestos
            {
                get
                {
                    // Example: after Impuestos = null, Impuestos.Count is 0, and a following Add
                    // goes into that new list, which this field keeps from then on.
                    if (_Impuestos == null)
                    {
                        _Impuestos = new List<Impuesto>();
                    }

                    return _Impuestos;
                }

                set
                {
                    _Impuestos = value;
                }
            }

            public List<Actividad> Actividades
            {
                get
                {
                    if (_Actividades == null)
                    {
                        _Actividades = new List<Actividad>();
                    }

                    return _Actividades;
                }

                set
                {
                    _Actividades = value;
                }
            }

            public List<Categoria> Categorias
            {
                get
                {
                    if (_Categorias == null)
                    {
                        _Categorias = new List<Categoria>();
                    }

                    return _Categorias;
                }

                set
                {
                    _Categorias = value;
                }
            }

            /// <summary>
            /// Only Monotributo holds Relacion items; RegimenGeneral has no member of that type.
            /// </summary>
            public List<Relacion> ComponentesSociedad
            {
                get
                {
                    if (_ComponentesSociedad == null)
                    {
                        _ComponentesSociedad = new List<Relacion>();
                    }

                    return _ComponentesSociedad;
                }

                set
                {
                    _ComponentesSociedad = value;
                }
            }
        }
        /// <summary>
        /// The constructor creates all four lists. Only Categorias and Impuestos recreate their
        /// list when the field is null. Actividades and Regimenes return the field as stored, so
        /// after a null assignment they stay null, unlike the matching getters in Monotributo.
        /// </summary>
        public class RegimenGeneral
        {
            private   List<Impuesto> _Impuestos;

            private   List<Categoria> _Categorias;

            private   List<Regimen> _Regimenes;

            private   List<Actividad> _Actividades;

            public List<Actividad> Actividades
            {
                get
                {
                    return _Actividades;
                }

                set
                {
                    _Actividades = value;
                }
            }

            /// <summary>
            /// Only this block holds Regimen items; Monotributo has no list of that type.
            /// </summary>
            public List<Regimen> Regimenes
            {
                get
                {
                    return _Regimenes;
                }

                set
                {
                    _Regimenes = value;
                }
            }

            /// <summary>
            /// Same lazy rule as in Monotributo: if null was assigned, the next read gives an empty
            /// list rather than null.
            /// </summary>
            public   List<Categoria> Categorias
            {
                get
                {
                    if (_Categorias == null)
                    {
                        _Categorias = new List<Categoria>();
                    }

                    return _Categorias;
                }

                set
                {
                    _Categorias = value;
                }
            }

            public List<Impuesto> Impuestos
            {
                get
                {
                    if (_Impuestos == null)
                    {
                        _Impuestos = new List<Impuesto>();
                    }

                    return _Impuestos;
                }

                set
                {
                    _Impuestos = value;
                }
            }

            /// <summary>
            /// Because of this eager creation, all four lists start empty. The lazy checks in two
            /// of the getters only matter after a null has been assigned.
            /// </summary>
            public RegimenGeneral()
            {
                _Impuestos=new List<Impuesto>();
                _Categorias = new List<Categoria>();
                _Regimenes = new List<Regimen>();
                _Actividades = new List<Actividad>();
            }
        }
        /// <summary>
        /// One activity entry, held in the Actividades list of either block. Its Periodo and
        /// IdActividad are long, while Periodo in Categoria, Impuesto and Regimen is int. Copying a
        /// period from here into those classes therefore needs an explicit, possibly narrowing,
        /// cast.
        /// </summary>
        public class Actividad
        {


            private   string _ActividadDescripcion;

            private   long _IdActividad;

            private   int _Nomenclador;

            private   int _Orden;

            /// <summary>
            /// A plain number; no format or range is checked here, and it reads 0 when unset.
            /// </summary>
            private   long _Periodo;

            /// <summary>
            /// Set by callers. Nothing in these classes numbers items or keeps Secuencia unique
            /// within a list; the same holds in Categoria, Impuesto, Relacion, Regimen and
            /// DatosGenerales.
            /// </summary>
            private   int _Secuencia;

            /// <summary>
            /// In expressions inside Actividad, Categoria, Impuesto, Relacion and Regimen, the
            /// simple name RegimenGeneral means this bool, not the nested class of that name. In
            /// type positions it still resolves to the class.
            /// </summary>
            private bool _RegimenGeneral;

            /// <summary>
            /// Nothing in this file assigns Guid or GuidAFIPConstanciaInscripcion on any item
            /// class. They hold the default Guid until a caller sets them.
            /// </summary>
            private Guid _GuidAFIPConstanciaInscripcion;

            private   Guid _Guid;

            public Guid Guid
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

            public Guid GuidAFIPConstanciaInscripcion
            {
                get
                {
                    return _GuidAFIPConstanciaInscripcion;
                }

                set
                {
                    _GuidAFIPConstanciaInscripcion = value;
                }
            }

            public bool RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public long Periodo
            {
                get
                {
                    return _Periodo;
                }

                set
                {
                    _Periodo = value;
                }
            }

            public int Orden
            {
                get
                {
                    return _Orden;
                }

                set
                {
                    _Orden = value;
                }
            }

            public int Nomenclador
            {
                get
                {
                    return _Nomenclador;
                }

                set
                {
                    _Nomenclador = value;
                }
            }

            public long IdActividad
            {
                get
                {
                    return _IdActividad;
                }

                set
                {
                    _IdActividad = value;
                }
            }

            public string ActividadDescripcion
            {
                get
                {
                    return _ActividadDescripcion;
                }

                set
                {
                    _ActividadDescripcion = value;
                }
            }

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }
        }
        /// <summary>
        /// One category entry, shared by the Monotributo and RegimenGeneral lists. IdImpuesto is a
        /// plain int with no reference to an Impuesto object. Matching a Categoria to an Impuesto
        /// therefore means comparing IdImpuesto values by hand, and nothing checks that such an
        /// Impuesto exists.
        /// </summary>
        public class Categoria
        {
            private   string _Descripcion;

            private   int _IdCategoria;

            private   int _IdImpuesto;

            /// <summary>
            /// int here, as in Impuesto and Regimen, but long in Actividad.
            /// </summary>
            private   int _Periodo;

            private   bool _RegimenGeneral;

            private   Guid _GuidAFIPConstanciaInscripcion;

            private   Guid _Guid;

            private   int _Secuencia;


            public Guid Guid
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

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }

            public Guid GuidAFIPConstanciaInscripcion
            {
                get
                {
                    return _GuidAFIPConstanciaInscripcion;
                }

                set
                {
                    _GuidAFIPConstanciaInscripcion = value;
                }
            }

            public bool RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public int Periodo
            {
                get
                {
                    return _Periodo;
                }

                set
                {
                    _Periodo = value;
                }
            }

            public int IdImpuesto
            {
                get
                {
                    return _IdImpuesto;
                }

                set
                {
                    _IdImpuesto = value;
                }
            }

            public int IdCategoria
            {
                get
                {
                    return _IdCategoria;
                }

                set
                {
                    _IdCategoria = value;
                }
            }

            public string Descripcion
            {
                get
                {
                    return _Descripcion;
                }

                set
                {
                    _Descripcion = value;
                }
            }
        }
        /// <summary>
        /// Same shape as Categoria minus IdCategoria: an int id, an int Periodo and Descripcion,
        /// plus the shared Guid, GuidAFIPConstanciaInscripcion, RegimenGeneral and Secuencia
        /// fields.
        /// </summary>
        public class Impuesto
        {
            private   string _Descripcion;

            private   int _IdImpuesto;

            private   int _Periodo;

            private   bool _RegimenGeneral;

            private   Guid _GuidAFIPConstanciaInscripcion;

            private   Guid _Guid;

            private   int _Secuencia;

            public Guid Guid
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

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }

            public Guid GuidAFIPConstanciaInscripcion
            {
                get
                {
                    return _GuidAFIPConstanciaInscripcion;
                }

                set
                {
                    _GuidAFIPConstanciaInscripcion = value;
                }
            }

            public bool RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public int Periodo
            {
                get
                {
                    return _Periodo;
                }

                set
                {
                    _Periodo = value;
                }
            }

            /// <summary>
            /// The key that Categoria.IdImpuesto and Regimen.IdImpuesto repeat as plain ints. No
            /// link object ties them together.
            /// </summary>
            public int IdImpuesto
            {
                get
                {
                    return _IdImpuesto;
                }

                set
                {
                    _IdImpuesto = value;
                }
            }

            public string Descripcion
            {
                get
                {
                    return _Descripcion;
                }

                set
                {
                    _Descripcion = value;
                }
            }
        }
        /// <summary>
        /// One associated party, listed in Monotributo.ComponentesSociedad. It carries person
        /// fields (IdPersonaAsociada, NombrePersonaAsociada, ApellidoPersonaAsociada) and
        /// RazonSocial side by side. Nothing here requires one group or the other to be filled.
        /// </summary>
        public class Relacion
        {
            private   string _ApellidoPersonaAsociada;

            /// <summary>
            /// Both dates are non-nullable DateTime, so an absent date reads as DateTime.MinValue.
            /// A caller can only detect a missing date by comparing against that value.
            /// </summary>
            private   DateTime _FechaInicioSociedad;

            private   DateTime _FechaVencimiento;

            /// <summary>
            /// long, the same type as DatosGenerales.IdPersona and ErrConstancia.IdPersona, so
            /// these ids compare directly without conversion.
            /// </summary>
            private   long _IdPersonaAsociada;

            private   string _NombrePersonaAsociada;

            private   string _RazonSocial;

            private   string _TipoComponente;

            private   bool _RegimenGeneral;

            private   Guid _GuidAFIPConstanciaInscripcion;

            private   Guid _Guid;

            private   int _Secuencia;

            public Guid Guid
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

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }

            public Guid GuidAFIPConstanciaInscripcion
            {
                get
                {
                    return _GuidAFIPConstanciaInscripcion;
                }

                set
                {
                    _GuidAFIPConstanciaInscripcion = value;
                }
            }

            public bool RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public string TipoComponente
            {
                get
                {
                    return _TipoComponente;
                }

                set
                {
                    _TipoComponente = value;
                }
            }

            public string RazonSocial
            {
                get
                {
                    return _RazonSocial;
                }

                set
                {
                    _RazonSocial = value;
                }
            }

            public string NombrePersonaAsociada
            {
                get
                {
                    return _NombrePersonaAsociada;
                }

                set
                {
                    _NombrePersonaAsociada = value;
                }
            }

            public long IdPersonaAsociada
            {
                get
                {
                    return _IdPersonaAsociada;
                }

                set
                {
                    _IdPersonaAsociada = value;
                }
            }

            public DateTime FechaVencimiento
            {
                get
                {
                    return _FechaVencimiento;
                }

                set
                {
                    _FechaVencimiento = value;
                }
            }

            public DateTime FechaInicioSociedad
            {
                get
                {
                    return _FechaInicioSociedad;
                }

                set
                {
                    _FechaInicioSociedad = value;
                }
            }

            public string ApellidoPersonaAsociada
            {
                get
                {
                    return _ApellidoPersonaAsociada;
                }

                set
                {
                    _ApellidoPersonaAsociada = value;
                }
            }
        }
        /// <summary>
        /// One regime entry, found only in RegimenGeneral.Regimenes. It holds its own IdRegimen
        /// and, like Categoria, an int IdImpuesto that is matched to Impuesto by value only.
        /// </summary>
        public class Regimen
        {
            private   string _DescripcionRegimen;

            private   int _IdImpuesto;

            private   int _IdRegimen;

            private   int _Periodo;

            private   string _TipoRegimen;

            private   bool _RegimenGeneral;

            private   Guid _GuidAFIPConstanciaInscripcion;

            private   Guid _Guid;

            private   int _Secuencia;

            public Guid Guid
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

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }

            public Guid GuidAFIPConstanciaInscripcion
            {
                get
                {
                    return _GuidAFIPConstanciaInscripcion;
                }

                set
                {
                    _GuidAFIPConstanciaInscripcion = value;
                }
            }

            public bool RegimenGeneral
            {
                get
                {
                    return _RegimenGeneral;
                }

                set
                {
                    _RegimenGeneral = value;
                }
            }

            public string TipoRegimen
            {
                get
                {
                    return _TipoRegimen;
                }

                set
                {
                    _TipoRegimen = value;
                }
            }

            public int Periodo
            {
                get
                {
                    return _Periodo;
                }

                set
                {
                    _Periodo = value;
                }
            }

            public int IdRegimen
            {
                get
                {
                    return _IdRegimen;
                }

                set
                {
                    _IdRegimen = value;
                }
            }

            public int IdImpuesto
            {
                get
                {
                    return _IdImpuesto;
                }

                set
                {
                    _IdImpuesto = value;
                }
            }

            public string DescripcionRegimen
            {
                get
                {
                    return _DescripcionRegimen;
                }

                set
                {
                    _DescripcionRegimen = value;
                }
            }
        }
        /// <summary>
        /// Error holder that carries person identification (IdPersona, Nombre, Apellido) beside a
        /// list of messages. The list is plain List&lt;string&gt; with no XML attributes, so
        /// XmlSerializer writes it as an element named Error with one child per message.
        /// </summary>
        public class ErrConstancia
        {

            private   long _IdPersona;

            private   string _Nombre;

            private   string _Apellido;

            private   List<String> _Error;

            /// <summary>
            /// The constructor creates the list, but this getter does not recreate it. After Error
            /// = null, readers get null here, unlike the lazy getters in Monotributo.
            /// </summary>
            public List<string> Error
            {
                get
                {
                    return _Error;
                }

                set
                {
                    _Error = value;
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

            public string Nombre
            {
                get
                {
                    return _Nombre;
                }

                set
                {
                    _Nombre = value;
                }
            }

            public long IdPersona
            {
                get
                {
                    return _IdPersona;
                }

                set
                {
                    _IdPersona = value;
                }
            }

            public ErrConstancia()
            {
                _Error = new List<string> ();

            }
        }
        /// <summary>
        /// Keeps its messages in a List&lt;string&gt; but exposes them to XmlSerializer only
        /// through ArrayError. The list itself is hidden, and an array copy is written in its
        /// place.
        /// </summary>
        public class ErrRegimen
        {
            private   List<string> _Error;

            private   string _Mensaje;

            public string Mensaje
            {
                get
                {
                    return _Mensaje;
                }

                set
                {
                    _Mensaje = value;
                }
            }

            /// <summary>
            /// XmlIgnore stops XmlSerializer from writing this list as well as ArrayError. Code
            /// that adds or reads messages works with this property; ArrayError only copies to and
            /// from it.
            /// </summary>
            [XmlIgnore]
            public List<string> Error
            {
                get
                {
                    return _Error;
                }

                set
                {
                    _Error = value;
                }        
            }

            /// <summary>
            /// Serialized view of Error. XmlArray names the wrapper element Error, so the XML has
            /// the same shape as ErrConstancia.Error even though the CLR property is called
            /// ArrayError.
            /// </summary>
            [XmlArray("Error")]
            public string[] ArrayError
            {
                get
                {
                    // Returns a new array on each read, so changing its elements does not change
                    // Error. The read goes through Error, which must not be null here; the
                    // constructor makes sure of that until a null is assigned.
                    return Error.ToArray();
                }

                set
                {
                    // A null array becomes an empty list, so Error stays readable and ArrayError
                    // stays readable too. Otherwise the items are copied into a new list, so later
                    // changes to the passed array do not reach Error. Example: assigning an array
                    // of two strings gives Error.Count 2; assigning null gives 0.
                    Error = value == null ? new List<string>() : new List<string>(value);
                }
            }

            /// <summary>
            /// Creating the list here lets callers add messages at once and lets ArrayError be read
            /// on a new instance.
            /// </summary>
            public ErrRegimen()
            {
                _Error = new List<string>();
            }
        }        
        /// <summary>
        /// Two-field stamp held by PersonaAFIP.MetaData. FechaHora is a non-nullable DateTime that
        /// reads DateTime.MinValue until set, and no DateTimeKind is enforced.
        /// </summary>
        public class Metadata
        {

            private   DateTime _FechaHora;

            private   string _ServidorProceso;

            public string ServidorProceso
            {
                get
                {
                    return _ServidorProceso;
                }

                set
                {
                    _ServidorProceso = value;
                }
            }

            public DateTime FechaHora
            {
                get
                {
                    return _FechaHora;
                }

                set
                {
                    _FechaHora = value;
                }
            }
        }
        /// <summary>
        /// Main identity record: id, type and key fields, names, dates, Guids, Secuencia and
        /// address data. The addresses are held twice, once as the DomicilioFiscal and
        /// DependenciaAFIP objects and once as flat Fiscal* and Dependencia* fields. Nothing in the
        /// class copies between the two forms, so a writer must fill the form the reader uses, and
        /// the two can disagree.
        /// </summary>
        public class DatosGenerales
        {
            private long _IdPersona;

            private string _TipoPersona;

            private string _Tipoclave;

            private string _EstadoClave;

            private string _Nombre;

            private string _Apellido;            

            private string _RazonSocial;

            private string _ServidorProceso;

            /// <summary>
            /// Plain int with no range check; reads 0 when unset.
            /// </summary>
            private   int _MesCierre;

            private DateTime _FechaContratoSocial;

            private DateTime _FechaAlta;            

            private Guid _Guid;

            private Guid _GuidUsuarioAlta;

            /// <summary>
            /// The only nullable Guid in the file, so an absent value is null here while every
            /// other Guid field reads as the default Guid.
            /// </summary>
            private Nullable<Guid> _GuidOrdenDePago;

            private int _Secuencia;
            
            private DomicilioFiscal _DomicilioFiscal;
            private DependenciaAFIP _DependenciaAFIP;

            /// <summary>
            /// Flat fiscal-address fields, stored apart from the DomicilioFiscal object. No getter
            /// here reads that object, so these stay null or 0 until set directly.
            /// </summary>
            private string _FiscalTipoDomicilio;

            private   string _FiscalDomicilio;

            private   string _FiscalLocalidad;

            private   string _FiscalCodPostal;

            private   string _FiscalProvincia;

            private   string _FiscalDatoAdicional;

            private   int _FiscalIdProvincia;

            private   string _FiscalIdDatoAdicional;

            /// <summary>
            /// Flat dependency fields, stored apart from the DependenciaAFIP object in the same
            /// way. DependenciaId and DependenciaIdProvincia read 0 when unset.
            /// </summary>
            private   string _DependenciaDescripcion;

            private   string _DependenciaCodPostal;

            private   string _DependenciaDireccion;

            private   string _DependenciaProvincia;

            private   string _DependenciaLocalidad;

            private   int _DependenciaId;

            private   int _DependenciaIdProvincia;

            public DateTime FechaContratoSocial
            {
                get
                {
                    return _FechaContratoSocial;
                }

                set
                {
                    _FechaContratoSocial = value;
                }
            }

            public int MesCierre
            {
                get
                {
                    return _MesCierre;
                }

                set
                {
                    _MesCierre = value;
                }
            }

            public string RazonSocial
            {
                get
                {
                    return _RazonSocial;
                }

                set
                {
                    _RazonSocial = value;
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

            public string Nombre
            {
                get
                {
                    return _Nombre;
                }

                set
                {
                    _Nombre = value;
                }
            }

            public string EstadoClave
            {
                get
                {
                    return _EstadoClave;
                }

                set
                {
                    _EstadoClave = value;
                }
            }

            public string Tipoclave
            {
                get
                {
                    return _Tipoclave;
                }

                set
                {
                    _Tipoclave = value;
                }
            }

            public string TipoPersona
            {
                get
                {
                    return _TipoPersona;
                }

                set
                {
                    _TipoPersona = value;
                }
            }
            
            /// <summary>
            /// long, matching the other person ids in this file.
            /// </summary>
            public long IdPersona
            {
                get
                {
                    return _IdPersona;
                }

                set
                {
                    _IdPersona = value;
                }
            }

            /// <summary>
            /// Replacing or nulling this object leaves the flat Dependencia* fields unchanged.
            /// </summary>
            public DependenciaAFIP DependenciaAFIP
            {
                get
                {
                    return _DependenciaAFIP;
                }

                set
                {
                    _DependenciaAFIP = value;
                }
            }

            /// <summary>
            /// Replacing or nulling this object leaves the flat Fiscal* fields unchanged.
            /// </summary>
            public DomicilioFiscal DomicilioFiscal
            {
                get
                {
                    return _DomicilioFiscal;
                }

                set
                {
                    _DomicilioFiscal = value;
                }
            }

            /// <summary>
            /// Builds both address objects, so chains such as DomicilioFiscal.CodPostal work on a
            /// new instance. The flat address fields are left null or 0.
            /// </summary>
            public DatosGenerales()
            {
                _DomicilioFiscal = new DomicilioFiscal();
                _DependenciaAFIP = new DependenciaAFIP();
            }

            public string ServidorProceso
            {
                get
                {
                    return _ServidorProceso;
                }

                set
                {
                    _ServidorProceso = value;
                }
            }

            /// <summary>
            /// Non-nullable, so unset reads DateTime.MinValue; FechaContratoSocial behaves the same
            /// way.
            /// </summary>
            public DateTime FechaAlta
            {
                get
                {
                    return _FechaAlta;
                }

                set
                {
                    _FechaAlta = value;
                }
            }

            public Guid Guid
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

            /// <summary>
            /// Like Guid, never assigned in this file; it holds the default Guid until a caller
            /// sets it.
            /// </summary>
            public Guid GuidUsuarioAlta
            {
                get
                {
                    return _GuidUsuarioAlta;
                }

                set
                {
                    _GuidUsuarioAlta = value;
                }
            }

            public Guid? GuidOrdenDePago
            {
                get
                {
                    return _GuidOrdenDePago;
                }

                set
                {
                    _GuidOrdenDePago = value;
                }
            }

            public int Secuencia
            {
                get
                {
                    return _Secuencia;
                }

                set
                {
                    _Secuencia = value;
                }
            }

            public string FiscalTipoDomicilio
            {
                get
                {
                    return _FiscalTipoDomicilio;
                }

                set
                {
                    _FiscalTipoDomicilio = value;
                }
            }

            public string FiscalDomicilio
            {
                get
                {
                    return _FiscalDomicilio;
                }

                set
                {
                    _FiscalDomicilio = value;
                }
            }

            public string FiscalLocalidad
            {
                get
                {
                    return _FiscalLocalidad;
                }

                set
                {
                    _FiscalLocalidad = value;
                }
            }

            public string FiscalCodPostal
            {
                get
                {
                    return _FiscalCodPostal;
                }

                set
                {
                    _FiscalCodPostal = value;
                }
            }

            public string FiscalProvincia
            {
                get
                {
                    return _FiscalProvincia;
                }

                set
                {
                    _FiscalProvincia = value;
                }
            }

            public string FiscalDatoAdicional
            {
                get
                {
                    return _FiscalDatoAdicional;
                }

                set
                {
                    _FiscalDatoAdicional = value;
                }
            }

            public int FiscalIdProvincia
            {
                get
                {
                    return _FiscalIdProvincia;
                }

                set
                {
                    _FiscalIdProvincia = value;
                }
            }

            public string FiscalIdDatoAdicional
            {
                get
                {
                    return _FiscalIdDatoAdicional;
                }

                set
                {
                    _FiscalIdDatoAdicional = value;
                }
            }

            public string DependenciaDescripcion
            {
                get
                {
                    return _DependenciaDescripcion;
                }

                set
                {
                    _DependenciaDescripcion = value;
                }
            }

            public string DependenciaCodPostal
            {
                get
                {
                    return _DependenciaCodPostal;
                }

                set
                {
                    _DependenciaCodPostal = value;
                }
            }

            public string DependenciaDireccion
            {
                get
                {
                    return _DependenciaDireccion;
                }

                set
                {
                    _DependenciaDireccion = value;
                }
            }

            public string DependenciaProvincia
            {
                get
                {
                    return _DependenciaProvincia;
                }

                set
                {
                    _DependenciaProvincia = value;
                }
            }

            public string DependenciaLocalidad
            {
                get
                {
                    return _DependenciaLocalidad;
                }

                set
                {
                    _DependenciaLocalidad = value;
                }
            }

            public int DependenciaId
            {
                get
                {
                    return _DependenciaId;
                }

                set
                {
                    _DependenciaId = value;
                }
            }

            public int DependenciaIdProvincia
            {
                get
                {
                    return _DependenciaIdProvincia;
                }

                set
                {
                    _DependenciaIdProvincia = value;
                }
            }
        }
    }
}
