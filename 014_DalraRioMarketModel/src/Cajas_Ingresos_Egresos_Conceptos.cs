/*
 * A cash entry concept owned by a company, with an optional code, a description, a frequent flag
 * and an optional type Guid. It also holds the collection of entries that use it.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Cajas_Ingresos_Egresos_Conceptos
    {
        public Cajas_Ingresos_Egresos_Conceptos()
        {
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
        }
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        /// <summary>
        /// Codigo is nullable here, so code that sorts or compares concepts by code must handle
        /// rows that have none.
        /// </summary>
        public Nullable<int> Codigo { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<bool> Frecuente { get; set; }
        /// <summary>
        /// GuidTipo has no matching navigation property in this class, so the related type must be
        /// looked up separately.
        /// </summary>
        public Nullable<System.Guid> GuidTipo { get; set; }
    
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
    }
}
