/*
 * Describes one column of a grid view: its label, name, display member, type, widths, filter
 * settings, aggregate flags, grouping, join details for a related table, default value, sort and
 * group positions and audit stamps. Unlike the form field, Tipo here is cast from IdTipo on each
 * read and has no stored copy of its own.
 */
using System;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Entities
{
    public class VistasCamposGrillaEnt
    {
        public Guid Guid { get; set; }
        public int? Codigo { get; set; }
        public Guid GuidGrilla { get; set; }
        public Guid GuidVistaCampo { get; set; }
        public string Etiqueta { get; set; }
        private string _Nombre = null;
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        private string _DisplayMember = null;
        public string DisplayMember { get { return _DisplayMember; } set { _DisplayMember = value; } }
        private int _IdTipo = 0;
        public int IdTipo { get { return _IdTipo; } set { _IdTipo = value; } }
        /// <summary>
        /// Cast on every read, so it always tracks IdTipo and there is no second field that could
        /// fall out of step with it.
        /// </summary>
        public TablaCampoTipo Tipo { get { return (TablaCampoTipo)_IdTipo; } }
        public string NullText
        {
            get
            {
                return string.Format("-- TODOS {0} --", string.IsNullOrEmpty(Etiqueta) ? string.Empty : Etiqueta.ToUpper());
            }
        }
        public bool Visible { get; set; }
        public int Orden { get; set; }
        public int AnchoCol { get; set; }
        public bool Filtra { get; set; }
        public int AnchoFil { get; set; }
        public bool SoloLectura { get; set; }
        public bool? FilDesdeHasta { get; set; }
        public bool Agrupa { get; set; }
        public bool Cuenta { get; set; }
        public bool Suma { get; set; }
        public bool Promedia { get; set; }
        public bool Max { get; set; }
        public bool Min { get; set; }
        /// <summary>
        /// All join settings start as null, so a column with no join set leaves InnerJoin,
        /// TableJoin, FieldJoin, FieldJoinFK and FieldToShowFK null.
        /// </summary>
        private bool? _InnerJoin = null;
        public bool? InnerJoin { get { return _InnerJoin; } set { _InnerJoin = value; } }
        private string _TableJoin = null;
        public string TableJoin { get { return _TableJoin; } set { _TableJoin = value; } }
        private string _FieldJoin = null;
        public string FieldJoin { get { return _FieldJoin; } set { _FieldJoin = value; } }
        private string _FieldJoinFK = null;
        public string FieldJoinFK { get { return _FieldJoinFK; } set { _FieldJoinFK = value; } }
        private string _FieldToShowFK = null;
        public string FieldToShowFK { get { return _FieldToShowFK; } set { _FieldToShowFK = value; } }
        public string ValorDefault { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public DateTime? FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public bool? Ordena { get; set; }
        public int? OrdenaTipo { get; set; }
        /// <summary>
        /// ActualWidth, SortIndex, SortOrder and GroupIndex start at 0 and are plain stored values
        /// with no logic attached to them.
        /// </summary>
        private double _ActualWidth = 0;
        public double ActualWidth { get { return _ActualWidth; } set { _ActualWidth = value; } }

        private int _SortIndex = 0;
        public int SortIndex { get { return _SortIndex; } set { _SortIndex = value; } }

        private int _SortOrder = 0;
        public int SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }

        private int _GroupIndex = 0;
        public int GroupIndex { get { return _GroupIndex; } set { _GroupIndex = value; } }
    }
}
