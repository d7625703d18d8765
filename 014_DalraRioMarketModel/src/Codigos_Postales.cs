/*
 * A postal code description tied to a locality by an int id and a navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Codigos_Postales
    {
        public System.Guid Guid { get; set; }
        public string Descripcion { get; set; }
        public int IdLocalidad { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Localidades Localidades { get; set; }
    }
}
