/*
 * Holds one Localidades row with an int Id, a Nombre and an optional IdProvincia that links to
 * Provincias, plus the Codigos_Postales and Entidades_Direcciones collections, which start as
 * empty HashSets.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Localidades
    {
        public Localidades()
        {
            this.Codigos_Postales = new HashSet<Codigos_Postales>();
            this.Entidades_Direcciones = new HashSet<Entidades_Direcciones>();
        }
    
        public int Id { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// IdProvincia is nullable, so the Provincias navigation may be null.
        /// </summary>
        public Nullable<int> IdProvincia { get; set; }
    
        public virtual Provincias Provincias { get; set; }
        public virtual ICollection<Codigos_Postales> Codigos_Postales { get; set; }
        public virtual ICollection<Entidades_Direcciones> Entidades_Direcciones { get; set; }
    }
}
