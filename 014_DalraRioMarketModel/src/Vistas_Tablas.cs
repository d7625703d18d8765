/*
 * Entity class for Vistas_Tablas, a named table definition with a Fisica flag and audit columns.
 * It owns its content rows and field-content rows. It also holds two collections of
 * Vistas_Tablas_Campos, which means fields refer to a table through two separate relationships.
 * All four collections start empty.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Tablas
    {
        public Vistas_Tablas()
        {
            this.Vistas_Tablas_Campos_Contenido = new HashSet<Vistas_Tablas_Campos_Contenido>();
            this.Vistas_Tablas_Campos = new HashSet<Vistas_Tablas_Campos>();
            // Vistas_Tablas_Campos1 is a second collection of the same entity type, filled through
            // the other relationship and kept apart from Vistas_Tablas_Campos.
            this.Vistas_Tablas_Campos1 = new HashSet<Vistas_Tablas_Campos>();
            this.Vistas_Tablas_Contenido = new HashSet<Vistas_Tablas_Contenido>();
        }
    
        public System.Guid Guid { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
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
        /// Fisica is a non-null bool, so it defaults to false on new instances.
        /// </summary>
        public bool Fisica { get; set; }
    
        public virtual ICollection<Vistas_Tablas_Campos_Contenido> Vistas_Tablas_Campos_Contenido { get; set; }
        public virtual ICollection<Vistas_Tablas_Campos> Vistas_Tablas_Campos { get; set; }
        public virtual ICollection<Vistas_Tablas_Campos> Vistas_Tablas_Campos1 { get; set; }
        public virtual ICollection<Vistas_Tablas_Contenido> Vistas_Tablas_Contenido { get; set; }
    }
}
