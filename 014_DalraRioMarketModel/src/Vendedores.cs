/*
 * Entity class for Vendedores with naming, document and tax fields, an address key and the audit
 * columns repeated across this model: creation, removal and modification user and time, Activo and
 * Secuencia.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vendedores
    {
        public Vendedores()
        {
            // Empresas starts as an empty HashSet so items can be added without a null check.
            this.Empresas = new HashSet<Empresas>();
        }
    
        public System.Guid Guid { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NombreFantasia { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        public string Contribuyente { get; set; }
        public System.Guid GuidDireccion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        /// <summary>
        /// Only the Baja pair is nullable, while the creation and modification pairs are always
        /// required.
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Empresas> Empresas { get; set; }
        public virtual Entidades_Direcciones Entidades_Direcciones { get; set; }
    }
}
