/*
 * Holds one item category row with its audit fields. It keeps links to the company and to three
 * collections of related items and employee records. StrOrden exposes Orden as text.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Items_Categorias
    {
        #region Propiedades

        /// <summary>
        /// Computed on each read and never stored, so it always follows Orden. For example, Orden 7
        /// gives "7". There is no setter.
        /// </summary>
        public string StrOrden { get { return Orden.ToString(); } }

        #endregion

        public Guid Guid { get; set; }

        public Guid GuidEmpresa { get; set; }

        public string Descripcion { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public System.Guid GuidUsuarioAlta { get; set; }

        public Nullable<System.DateTime> FechaBaja { get; set; }

        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        public System.DateTime FechaModif { get; set; }

        public System.Guid GuidUsuarioModif { get; set; }

        public bool Activo { get; set; }

        public System.Int32 Secuencia { get; set; }

        public int Orden { get; set; }

        public Nullable<System.DateTime> FechaEnviado { get; set; }

        public string TerminalName { get; set; }

        public string PrinterName { get; set; }

        /// <summary>
        /// Nullable, so null is distinct from an adjustment of zero.
        /// </summary>
        public Nullable<decimal> AjusteDtoEfectivo { get; set; }

        public virtual Empresas Empresas { get; set; }

        public virtual ICollection<Items> Items { get; set; }

        public virtual ICollection<Entidades_Empleados_Categorias> Entidades_Empleados_Categorias { get; set; }

        public virtual ICollection<Entidades_Empleados_Comisiones> Entidades_Empleados_Comisiones { get; set; }

        #region Constructor

        /// <summary>
        /// Each instance starts with its own empty HashSet for every collection, so callers can
        /// enumerate or Add without a null check. The single Empresas reference is not set here and
        /// stays null until assigned.
        /// </summary>
        public Items_Categorias()
        {
            Items = new HashSet<Items>();
            Entidades_Empleados_Categorias = new HashSet<Entidades_Empleados_Categorias>();
            Entidades_Empleados_Comisiones = new HashSet<Entidades_Empleados_Comisiones>();
        }
        #endregion
    }
}
