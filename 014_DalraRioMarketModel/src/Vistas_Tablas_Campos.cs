/*
 * Describes one column of a view table: its type as the int IdTipo, label, order, width and
 * required flag, plus a collection of content rows that the constructor creates empty. Tipo casts
 * IdTipo to TablaCampoTipo. DisplayMember is a plain value in a private field, and NullText builds
 * a lookup placeholder from Etiqueta.
 */
using System;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class Vistas_Tablas_Campos
    {
        private string _DisplayMember;

        public TablaCampoTipo Tipo 
        { 
            // Any IdTipo casts without error, including values with no named member.
            get { return (TablaCampoTipo)IdTipo; }
        }
        public string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value; }
        }

        /// <summary>
        /// Propiedad para mostrar en lookup cuando no hay asociado ningun dato
        /// </summary>
        public string NullText 
        {
            // Example: Etiqueta "Provincia" gives "-- SELECCIONE PROVINCIA --", and a null or
            // empty Etiqueta leaves an empty slot, "-- SELECCIONE  --".
            get { return string.Format("-- SELECCIONE {0} --", string.IsNullOrEmpty(Etiqueta) ? string.Empty : Etiqueta.ToUpper()); }
        }

        public Vistas_Tablas_Campos()
        {
            this.Vistas_Tablas_Campos_Contenido = new HashSet<Vistas_Tablas_Campos_Contenido>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidVistaTabla { get; set; }
        public int IdTipo { get; set; }
        public string Nombre { get; set; }
        public string Etiqueta { get; set; }
        public string Descripcion { get; set; }
        public int Orden { get; set; }
        public Nullable<System.Guid> GuidVistaTablaRef { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<int> Ancho { get; set; }
        public Nullable<bool> Mandatorio { get; set; }
    
        public virtual Vistas_Campos_Tipos Vistas_Campos_Tipos { get; set; }
        /// <summary>
        /// Vistas_Tablas and Vistas_Tablas1 are two independent references of the same type, and
        /// both are null on a new instance.
        /// </summary>
        public virtual Vistas_Tablas Vistas_Tablas { get; set; }
        public virtual Vistas_Tablas Vistas_Tablas1 { get; set; }
        public virtual ICollection<Vistas_Tablas_Campos_Contenido> Vistas_Tablas_Campos_Contenido { get; set; }
    }
}
