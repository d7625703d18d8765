/*
 * Entity class for Vistas, the parent that fields, forms and grids point to. It carries a name, a
 * description and the usual audit columns, and it holds three child collections that start empty.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas
    {
        public Vistas()
        {
            // All three collections are created here so new instances never expose a null
            // collection.
            this.Vistas_Campos = new HashSet<Vistas_Campos>();
            this.Vistas_Forms = new HashSet<Vistas_Forms>();
            this.Vistas_Grillas = new HashSet<Vistas_Grillas>();
        }
    
        public System.Guid Guid { get; set; }
        /// <summary>
        /// Codigo is nullable, while Guid is the non-null identifier.
        /// </summary>
        public Nullable<int> Codigo { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Vistas_Campos> Vistas_Campos { get; set; }
        public virtual ICollection<Vistas_Forms> Vistas_Forms { get; set; }
        public virtual ICollection<Vistas_Grillas> Vistas_Grillas { get; set; }
    }
}
