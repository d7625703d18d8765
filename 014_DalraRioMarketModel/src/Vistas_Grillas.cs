/*
 * Describes one grid of a view: its size, linked form, menu item and filter field, plus two
 * collections that the constructor creates empty. CodVista and NombreVista are plain values kept
 * in private fields. EncapsulatorFilterChars is computed from FieldFilter on each read.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Grillas
    {
        private Nullable<int> _CodVista;
        private string _NombreVista;

        public Nullable<int> CodVista 
        { 
            get { return _CodVista; }
            set { _CodVista = value; }
        }
        public string NombreVista 
        { 
            get { return _NombreVista; }
            set { _NombreVista = value; }
        }
        /// <summary>
        /// True only when FieldFilter is non-empty and begins with "Guid" or "Fecha". For example,
        /// "GuidCliente" and "FechaAlta" give true, while "Codigo" and null give false. StartsWith
        /// is case-sensitive here, so "guidCliente" gives false.
        /// </summary>
        public bool EncapsulatorFilterChars
        {
            get { return !string.IsNullOrEmpty(FieldFilter) && (FieldFilter.StartsWith("Guid") || FieldFilter.StartsWith("Fecha")); }
        }

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> CamposVisiblesGrilla { get; set; }

        public Vistas_Grillas()
        {
            this.Vistas_Campos_Grillas = new HashSet<Vistas_Campos_Grillas>();
            this.Vistas_Grillas_Botones = new HashSet<Vistas_Grillas_Botones>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidVista { get; set; }
        public string Descripcion { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public Nullable<System.Guid> GuidMenuItem { get; set; }
        public Nullable<System.Guid> GuidForm { get; set; }
        public bool AutoEjecutar { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public string FieldFilter { get; set; }
        public bool MuestraGoogleMaps { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual Menu_Items Menu_Items { get; set; }
        public virtual Vistas Vistas { get; set; }
        public virtual ICollection<Vistas_Campos_Grillas> Vistas_Campos_Grillas { get; set; }
        public virtual Vistas_Forms Vistas_Forms { get; set; }
        public virtual ICollection<Vistas_Grillas_Botones> Vistas_Grillas_Botones { get; set; }
    }
}
