/*
 * Describes one field of a form or view: its name, label, field type, mandatory and key flags, the
 * Solapa it sits on, an optional format, the table it belongs to and two linking Guids. Every
 * member is a plain stored value except Tabla, which derives an enum from IdTabla, and nothing is
 * checked when a value is assigned.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ControlEnt
    {

        private string _Nombre;
        private string _Etiqueta;
        private TablaCampoTipo _Tipo;
        /// <summary>
        /// Mandatorio and Clave are independent flags; setting one does not change the other.
        /// </summary>
        private bool _Mandatorio;
        private string _Solapa;
        private bool _Clave;
        /// <summary>
        /// Both Guids start as Guid.Empty, so a link that was never assigned reads as Guid.Empty.
        /// </summary>
        private Guid _GuidContenido = Guid.Empty;
        private Guid _GuidVistaCampo = Guid.Empty;
        /// <summary>
        /// Typed as object, so it can hold any value; whoever reads Control must cast it back to
        /// the type that was stored.
        /// </summary>
        private object _Control;
        private bool _Fisico;
        private bool _Multiple;
        /// <summary>
        /// Explicitly set to false, which is the same value the bool default would give.
        /// </summary>
        private bool _TablaFisica = false;
        private string _Formato;
        /// <summary>
        /// Kept as a raw int; Tabla reads it as a TablaTipo.
        /// </summary>
        private int _IdTabla;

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
        public string Etiqueta
        {
            get
            {
                return _Etiqueta;
            }
            set
            {
                _Etiqueta = value;
            }
        }
        public TablaCampoTipo Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                _Tipo = value;
            }
        }
        public bool Mandatorio
        {
            get
            {
                return _Mandatorio;
            }
            set
            {
                _Mandatorio = value;
            }
        }
        public string Solapa
        {
            get
            {
                return _Solapa;
            }
            set
            {
                _Solapa = value;
            }
        }
        public bool Clave
        {
            get
            {
                return _Clave;
            }
            set
            {
                _Clave = value;
            }
        }
        public Guid GuidContenido
        {
            get
            {
                return _GuidContenido;
            }
            set
            {
                _GuidContenido = value;
            }
        }
        public Guid GuidVistaCampo
        {
            get
            {
                return _GuidVistaCampo;
            }
            set
            {
                _GuidVistaCampo = value;
            }
        }
        public object Control
        {
            get
            {
                return _Control;
            }
            set
            {
                _Control = value;
            }
        }
        public bool Fisico
        {
            get
            {
                return _Fisico;
            }
            set
            {
                _Fisico = value;
            }
        }
        public bool Multiple
        {
            get
            {
                return _Multiple;
            }
            set
            {
                _Multiple = value;
            }
        }
        public bool TablaFisica
        {
            get
            {
                return _TablaFisica;
            }
            set
            {
                _TablaFisica = value;
            }
        }
        public string Formato
        {
            get
            {
                return _Formato;
            }
            set
            {
                _Formato = value;
            }
        }
        public int IdTabla
        {
            get
            {
                return _IdTabla;
            }
            set
            {
                _IdTabla = value;
            }
        }

        public TablaTipo Tabla
        {
            get
            {
                try
                {
                    // A cast from int to an enum keeps the number unchanged, so an IdTabla with no
                    // named TablaTipo member comes back as that unnamed numeric value.
                    return (TablaTipo)_IdTabla;
                }
                catch
                {
                    return TablaTipo.INDEFINIDA;
                }
            }
        }
    }
}
