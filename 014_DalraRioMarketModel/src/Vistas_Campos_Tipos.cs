/*
 * Entity class for Vistas_Campos_Tipos, a lookup of field types that both Vistas_Campos and
 * Vistas_Tablas_Campos point to.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos_Tipos
    {
        public Vistas_Campos_Tipos()
        {
            this.Vistas_Campos = new HashSet<Vistas_Campos>();
            this.Vistas_Tablas_Campos = new HashSet<Vistas_Tablas_Campos>();
        }
    
        /// <summary>
        /// The key is an int Id, and only creation audit fields exist, with no Baja, Modif or
        /// Activo.
        /// </summary>
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
    
        public virtual ICollection<Vistas_Campos> Vistas_Campos { get; set; }
        public virtual ICollection<Vistas_Tablas_Campos> Vistas_Tablas_Campos { get; set; }
    }
}
