using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Layout of one field in a report: position, size, font, colours and format.
    /// </summary>
    public class Reportes_Campos
    {
        /// <summary>
        /// Propiedad que devuelve el grupo donde se encuentra posicionado el campo
        /// </summary>
        public string CampoGrupo
        {
            // Returns an empty string when IdCampoGrupo is null. An int with
            // no matching ReporteCampoGrupo member yields its number as text, for example "7".
            get { return IdCampoGrupo.HasValue ? ((DalraRio.Market.Entities.ReporteCampoGrupo)IdCampoGrupo.Value).ToString() : string.Empty; }
        }

        /// <summary>
        /// Propiedad que devuleve el nombre del tipo de campo para mostrar en las grillas
        /// </summary>
        public string CampoTipo
        {
            // An IdCampoTipo with no matching ReporteCampoTipo member does not throw; ToString
            // returns the number as text.
            get { return ((DalraRio.Market.Entities.ReporteCampoTipo)IdCampoTipo).ToString(); }
        }

        public int Id { get; set; }
        public int IdReporte { get; set; }
        public int IdCampoTipo { get; set; }
        public string FieldName { get; set; }
        public decimal FieldLeft { get; set; }
        public decimal FieldTop { get; set; }
        public decimal FieldWidth { get; set; }
        public decimal FieldHeight { get; set; }
        public string FontName { get; set; }
        public int FontSize { get; set; }
        public bool FontBold { get; set; }
        public string TextAlignment { get; set; }
        public string DefaultText { get; set; }
        public string Format { get; set; }
        public string EntityName { get; set; }
        public Nullable<bool> WordWrap { get; set; }
        public string FontColor { get; set; }
        public Nullable<int> IdCampoGrupo { get; set; }
        public string BackColor { get; set; }

        public virtual Reportes Reportes { get; set; }
        public virtual Reportes_Campos_Grupos Reportes_Campos_Grupos { get; set; }
        public virtual Reportes_Campos_Tipos Reportes_Campos_Tipos { get; set; }
    }
}
