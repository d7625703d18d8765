/*
 * Describes one field placed on a form view: its label, name, type, tab, visibility, required and
 * key flags, column position, order, width, format, tooltip, enabled flag and audit stamps. Type
 * and table arrive as integer ids; setting IdTipo also fills the read-only Tipo, and Tabla casts
 * IdTabla again on each read. NullText and ColumnaText build display strings from Etiqueta and
 * Columna.
 */
using System;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Entities
{
    public class VistasCamposFormEnt
    {
        public Guid Guid { get; set; }
        public int? Codigo { get; set; }
        public Guid GuidForm { get; set; }
        public Guid GuidVistaCampo { get; set; }
        public string Etiqueta { get; set; }
        private string _Nombre = null;
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        private int _IdTipo = 0;
        /// <summary>
        /// Setting IdTipo is the only way to change Tipo, which has no setter; both start at 0, so
        /// the two agree before any value is set.
        /// </summary>
        public int IdTipo
        {
            get { return _IdTipo; }
            set
            {
                _IdTipo = value;
                _Tipo = (TablaCampoTipo)value;
            }
        }
        private string _Solapa = null;
        public string Solapa { get { return _Solapa; } set { _Solapa = value; } }
        private TablaCampoTipo _Tipo;
        public TablaCampoTipo Tipo { get { return _Tipo; } }
        public bool Visible { get; set; }
        public bool Mandatorio { get; set; }
        public bool Clave { get; set; }
        private string _DisplayMember = null;
        public string DisplayMember { get { return _DisplayMember; } set { _DisplayMember = value; } }
        private string _Evento = null;
        public string Evento { get { return _Evento; } set { _Evento = value; } }
        public string NullText
        {
            get
            {
                // Puts Etiqueta in upper case inside a fixed prompt: "Cliente" gives "--
                // SELECCIONE CLIENTE --", and a null or empty label gives "-- SELECCIONE  --" with
                // two spaces.
                return string.Format("-- SELECCIONE {0} --", string.IsNullOrEmpty(Etiqueta) ? string.Empty : Etiqueta.ToUpper());
            }
        }
        private Guid? _GuidVistaTabla = null;
        public Guid? GuidVistaTabla { get { return _GuidVistaTabla; } set { _GuidVistaTabla = value; } }
        public int Columna { get; set; }
        private bool _Fisico = false;
        public bool Fisico { get { return _Fisico; } set { _Fisico = value; } }
        private bool _Multiple = false;
        public bool Multiple { get { return _Multiple; } set { _Multiple = value; } }
        public string ColumnaText
        {
            get
            {
                // Only 1 to 4 have their own text; 0, negative values and anything above 4 all
                // give "0 - Indefinido", e.g. Columna 7.
                switch (Columna)
                {
                    case 1: return "1 - Izquierda";
                    case 2: return "2 - Derecha";
                    case 3: return "3 - Abajo";
                    case 4: return "4 - Arriba";
                    case 0:
                    default: return "0 - Indefinido";
                }
            }
        }
        public int Orden { get; set; }
        public int Ancho { get; set; }
        public Guid? GuidSolapa { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public DateTime? FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        private int _IdTabla = 0;
        public int IdTabla { get { return _IdTabla; } set { _IdTabla = value; } }
        public TablaTipo Tabla
        {
            get
            {
                // Worked out again from IdTabla on every read rather than stored, so it always
                // follows the current IdTabla.
                try { return (TablaTipo)_IdTabla; }
                catch { return TablaTipo.INDEFINIDA; }
            }
        }
        public string Format { get; set; }
        public string ToolTip { get; set; }
        public bool IsEnabled { get; set; }
    }
}
