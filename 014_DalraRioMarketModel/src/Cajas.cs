/*
 * A cash box record with a name, an active flag and an optional branch Guid. It also holds empty
 * collections for its counts and its cash entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Cajas
    {
        public Cajas()
        {
            this.Cajas_Arqueos = new HashSet<Cajas_Arqueos>();
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
        }
        public System.Guid Guid { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }

        // Additional
        public Nullable<System.Guid> GuidSucursal { get; set; }
        /// <summary>
        /// Both collections are created in the constructor, so they start empty rather than null.
        /// </summary>
        public virtual ICollection<Cajas_Arqueos> Cajas_Arqueos { get; set; }
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
    }
}
