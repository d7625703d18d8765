/*
 * A currency unit type used in cash counts, holding a description, a face value, an active flag
 * and a display order. It also keeps the collection of count lines that use it.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Cajas_Arqueos_Monedas_Tipos
    {
        public Cajas_Arqueos_Monedas_Tipos()
        {
            this.Cajas_Arqueos_Detalles = new HashSet<Cajas_Arqueos_Detalles>();
        }
        public System.Guid Guid { get; set; }
        public string Descripcion { get; set; }
        public decimal Valor { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Orden is a plain int. Any sorting by it happens in the code that reads these rows.
        /// </summary>
        public int Orden { get; set; }
    
        public virtual ICollection<Cajas_Arqueos_Detalles> Cajas_Arqueos_Detalles { get; set; }
    }
}
