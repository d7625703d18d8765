/*
 * Describes a grid view: its size, an optional menu item and linked form, a view code and name, an
 * auto-run flag, audit stamps, a filter field name, a map display flag, the names of visible
 * columns, full column descriptions and buttons. EncapsulatorFilterChars is the one derived value,
 * and it is read again from FieldFilter on each access.
 */
using System;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Entities
{
    public class VistasGrillaEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public int? Codigo { get; set; }
        public Guid GuidVista { get; set; }
        public string Descripcion { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public Guid? GuidMenuItem { get; set; }
        public Guid? GuidForm { get; set; }
        private int? _CodVista = null;
        public int? CodVista { get { return _CodVista; } set { _CodVista = value; } }
        private string _NombreVista = null;
        public string NombreVista { get { return _NombreVista; } set { _NombreVista = value; } }
        public bool AutoEjecutar { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public DateTime? FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public string FieldFilter { get; set; }
        /// <summary>
        /// True only for a non-empty FieldFilter that starts with "Guid" or "Fecha". StartsWith
        /// here is case-sensitive, so "GuidCliente" and "FechaAlta" give true, while "guidCliente"
        /// and "Descripcion" give false. A null FieldFilter gives false without throwing.
        /// </summary>
        public bool EncapsulatorFilterChars { get { return !string.IsNullOrEmpty(FieldFilter) && (FieldFilter.StartsWith("Guid") || FieldFilter.StartsWith("Fecha")); } }
        public bool MuestraGoogleMaps { get; set; }
        public List<string> CamposVisiblesGrilla { get; set; }
        public List<VistasCamposGrillaEnt> CamposGrilla { get; set; }
        public List<VistasBotonEnt> Botones { get; set; }
    }
}
