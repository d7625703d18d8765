/*
 * A cash entry type with a code, a description, an active flag and a sequence, plus the collection
 * of entries of that type, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Cajas_Ingresos_Egresos_Tipos
    {
        public Cajas_Ingresos_Egresos_Tipos()
        {
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
        }
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
    }
}
