/*
 * Describes how one view field appears as a grid column: label, widths, filter and read-only
 * flags, aggregate flags, a default value and sort options. ActualWidth, SortIndex, SortOrder and
 * GroupIndex are held in private fields that start at 0. Nombre and DisplayMember forward to the
 * linked Vistas_Campos, and writing either one creates that record when it is absent. Tipo reads
 * IdTipo from the link and uses 0 when there is none.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos_Grillas
    {
        /// <summary>
        /// These four fields change only through their setters; nothing in the class ties them to
        /// AnchoCol, Orden or OrdenaTipo.
        /// </summary>
        private double _ActualWidth;
        private int _SortIndex;
        private int _SortOrder;
        private int _GroupIndex;

        public string Nombre 
        { 
            get { return Vistas_Campos != null ? Vistas_Campos.Nombre : string.Empty; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.Nombre = value; 
            }
        }
        public DalraRio.Market.Entities.TablaCampoTipo Tipo 
        { 
            // Like Nombre's empty text, Tipo falls back to the TablaCampoTipo value for 0 when no
            // Vistas_Campos is linked.
            get { return (DalraRio.Market.Entities.TablaCampoTipo)(Vistas_Campos == null ? 0 : Vistas_Campos.IdTipo); }
        }
        public string DisplayMember 
        { 
            get { return Vistas_Campos.DisplayMember; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.DisplayMember = value; 
            }
        }

        /// <summary>
        /// Propiedad para mostrar en lookup cuando no hay asociado ningun dato
        /// </summary>
        public string NullText 
        {
            get { return string.Format("-- TODOS {0} --", string.IsNullOrEmpty(Etiqueta) ? string.Empty : Etiqueta.ToUpper()); }
        }
        public double ActualWidth
        {
            get { return _ActualWidth; }
            set { _ActualWidth = value; }
        }
        public int SortIndex
        {
            get { return _SortIndex; }
            set { _SortIndex = value; }
        }
        public int SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
        public int GroupIndex
        {
            get { return _GroupIndex; }
            set { _GroupIndex = value; }
        }

        public System.Guid Guid { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidGrilla { get; set; }
        public System.Guid GuidVistaCampo { get; set; }
        public string Etiqueta { get; set; }
        public bool Visible { get; set; }
        public int Orden { get; set; }
        public int AnchoCol { get; set; }
        public bool Filtra { get; set; }
        public int AnchoFil { get; set; }
        public bool SoloLectura { get; set; }
        /// <summary>
        /// Nullable flags such as FilDesdeHasta and Ordena start as null, which is distinct from
        /// false. The plain bool flags start as false.
        /// </summary>
        public Nullable<bool> FilDesdeHasta { get; set; }
        public bool Agrupa { get; set; }
        public bool Cuenta { get; set; }
        public bool Suma { get; set; }
        public bool Promedia { get; set; }
        public bool Max { get; set; }
        public bool Min { get; set; }
        public string ValorDefault { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<bool> Ordena { get; set; }
        public Nullable<int> OrdenaTipo { get; set; }
    
        public virtual Vistas_Campos Vistas_Campos { get; set; }
        public virtual Vistas_Grillas Vistas_Grillas { get; set; }
    }
}
