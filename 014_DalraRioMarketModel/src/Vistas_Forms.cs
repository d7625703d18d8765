/*
 * Entity class for Vistas_Forms, a form layout that belongs to both a company and a view. It has
 * an optional menu item, a size given by Ancho and Alto, and the audit columns including
 * FechaEnvio. Its child collections for fields, tabs, buttons and grids start empty.
 * VistasFormsDataAccess lists these rows by GuidEmpresa and converts them.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Forms
    {
        public Vistas_Forms()
        {
            // Every collection is created here so callers can enumerate or add without a null
            // check.
            this.Vistas_Campos_Forms = new HashSet<Vistas_Campos_Forms>();
            this.Vistas_Campos_Forms_Solapas = new HashSet<Vistas_Campos_Forms_Solapas>();
            this.Vistas_Forms_Botones = new HashSet<Vistas_Forms_Botones>();
            this.Vistas_Grillas = new HashSet<Vistas_Grillas>();
        }
    
        public System.Guid Guid { get; set; }
        /// <summary>
        /// GuidEmpresa is the column that VistasFormsDataAccess.ListAll filters on.
        /// </summary>
        public System.Guid GuidEmpresa { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidVista { get; set; }
        public string Descripcion { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        /// <summary>
        /// GuidMenuItem is nullable, so a form need not be linked to a menu item.
        /// </summary>
        public Nullable<System.Guid> GuidMenuItem { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// MuestraSolapaVarios is copied as-is to VistasFormEnt by VistasFormsDataAccess.Convert.
        /// </summary>
        public bool MuestraSolapaVarios { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual Menu_Items Menu_Items { get; set; }
        public virtual Vistas Vistas { get; set; }
        public virtual ICollection<Vistas_Campos_Forms> Vistas_Campos_Forms { get; set; }
        public virtual ICollection<Vistas_Campos_Forms_Solapas> Vistas_Campos_Forms_Solapas { get; set; }
        public virtual ICollection<Vistas_Forms_Botones> Vistas_Forms_Botones { get; set; }
        public virtual ICollection<Vistas_Grillas> Vistas_Grillas { get; set; }
    }
}
