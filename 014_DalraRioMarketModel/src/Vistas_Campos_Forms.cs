/*
 * Describes how one view field appears on a form: label, visibility, required flag, column, order
 * and width. Solapa, GuidVistaTabla, Fisico, Multiple and IdTabla are kept in private fields.
 * Nombre, IdTipo, DisplayMember and Evento forward to the linked Vistas_Campos; they read as empty
 * text or 0 when none is linked, and the first write creates one. Tipo and Tabla cast stored ints
 * to enums, while NullText and ColumnaText build display strings from Etiqueta and Columna.
 */
using System;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos_Forms
    {
        /// <summary>
        /// These backing fields are separate from the Vistas_Campos link. They start as null, false
        /// or 0 and change only through their own setters.
        /// </summary>
        private string _Solapa;
        private Guid? _GuidVistaTabla;
        private bool _Fisico;
        private bool _Multiple;
        private int _IdTabla;

        public string Nombre 
        { 
            get { return Vistas_Campos != null ? Vistas_Campos.Nombre : string.Empty; }
            set 
            {
                // Writing Nombre or IdTipo with no linked record attaches a new default
                // Vistas_Campos. Reads of the other forwarded properties then come from that new
                // object instead of the empty defaults.
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.Nombre = value; 
            }
        }
        public int IdTipo 
        {
            get { return Vistas_Campos != null ? Vistas_Campos.IdTipo : 0; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.IdTipo = value; 
            }
        }

        public string Solapa
        {
            get { return _Solapa; }
            set { _Solapa = value; }
        }
        /// <summary>
        /// Casts IdTipo, which is 0 when no Vistas_Campos is linked; an int with no named
        /// TablaCampoTipo member still casts without error.
        /// </summary>
        public DalraRio.Market.Entities.TablaCampoTipo Tipo 
        { 
            get { return (DalraRio.Market.Entities.TablaCampoTipo)IdTipo; }
        }
        public string DisplayMember 
        { 
            // Like Nombre, returns an empty string when no Vistas_Campos is linked.
            get { return Vistas_Campos != null ? Vistas_Campos.DisplayMember : string.Empty; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.DisplayMember = value; 
            }
        }
        public string Evento 
        { 
            // Like Nombre, returns an empty string when no Vistas_Campos is linked.
            get { return Vistas_Campos != null ? Vistas_Campos.Evento : string.Empty; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.Evento = value; 
            }
        }

        /// <summary>
        /// Propiedad para mostrar en lookup cuando no hay asociado ningun dato
        /// </summary>
        public string NullText 
        {
            // Example: Etiqueta "Cliente" gives "-- SELECCIONE CLIENTE --". A null or empty
            // Etiqueta gives "-- SELECCIONE  --", with two spaces because the format keeps both
            // spaces around the empty slot.
            get { return string.Format("-- SELECCIONE {0} --", string.IsNullOrEmpty(Etiqueta)?string.Empty:Etiqueta.ToUpper()); }
        }

        public Guid? GuidVistaTabla
        {
            get { return _GuidVistaTabla; }
            set { _GuidVistaTabla = value; }
        }
        public bool Fisico
        {
            get { return _Fisico; }
            set { _Fisico = value; }
        }
        public bool Multiple 
        {
            get { return _Multiple; }
            set { _Multiple = value; }
        }
        public string ColumnaText {
            get 
            {
                // Columna values 1 to 4 map to fixed labels. Zero, negatives and anything above 4
                // all fall to "0 - Indefinido", so the text does not show the actual stored
                // number.
                switch(Columna)
                {
                    case 1: return "1 - Izquierda";
                    case 2: return "2 - Derecha";
                    case 3: return "3 - Abajo";
                    case 4: return "4 - Arriba";
                    default: return "0 - Indefinido";
                }
            }
        }
        public int IdTabla
        {
            get { return _IdTabla; }
            set { _IdTabla = value; }
        }
        /// <summary>
        /// Reads the private _IdTabla, which only the IdTabla setter changes and which starts at 0.
        /// </summary>
        public TablaTipo Tabla
        {
            get 
            {
                try { return (TablaTipo)_IdTabla; }
                catch { return (TablaTipo)0; }
            }
        }

        public Guid Guid { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidForm { get; set; }
        public System.Guid GuidVistaCampo { get; set; }
        public string Etiqueta { get; set; }
        public bool Visible { get; set; }
        public bool Mandatorio { get; set; }
        public bool Clave { get; set; }
        public int Columna { get; set; }
        public int Orden { get; set; }
        public int Ancho { get; set; }
        public Nullable<System.Guid> GuidSolapa { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public string Format { get; set; }
        public string ToolTip { get; set; }
        public bool IsEnabled { get; set; }
    
        public virtual Vistas_Campos Vistas_Campos { get; set; }
        public virtual Vistas_Forms Vistas_Forms { get; set; }
    }
}
