/*
 * Entity class for Vistas_Campos_Forms_Solapas, a described tab that belongs to one form through
 * GuidForm, with audit columns and a Secuencia value.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos_Forms_Solapas
    {
        public System.Guid Guid { get; set; }
        /// <summary>
        /// GuidForm holds the key of the Vistas_Forms row reached through the Vistas_Forms
        /// property.
        /// </summary>
        public System.Guid GuidForm { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Vistas_Forms Vistas_Forms { get; set; }
    }
}
