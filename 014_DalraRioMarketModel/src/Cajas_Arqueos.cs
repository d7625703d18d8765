/*
 * A single cash count for one cash box and company at a given date. It stores a Total and a
 * Diferencia as given values and owns a collection of detail lines. The constructor creates that
 * collection empty, so lines can be added at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Cajas_Arqueos
    {
        public Cajas_Arqueos()
        {
            this.Cajas_Arqueos_Detalles = new HashSet<Cajas_Arqueos_Detalles>();
        }
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidCaja { get; set; }
        public System.DateTime Fecha { get; set; }
        public System.Guid GuidResponsable { get; set; }
        /// <summary>
        /// The supervisor is optional, while the responsable Guid is required.
        /// </summary>
        public Nullable<System.Guid> GuidSupervisor { get; set; }
        public decimal Total { get; set; }
        public decimal Diferencia { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        /// <summary>
        /// Only the baja date and user are nullable. FechaAlta and FechaModif always hold a value.
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Cajas Cajas { get; set; }
        public virtual ICollection<Cajas_Arqueos_Detalles> Cajas_Arqueos_Detalles { get; set; }
        public virtual Empresas Empresas { get; set; }
    }
}
