/*
 * Gathers the values for one record as plain auto-properties with no logic. Besides Guid
 * references such as GuidDireccion, it can also carry the referenced address and contact objects
 * themselves in EntidadDireccion and Contacto.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class EntidadesClienteEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public int Codigo { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NombreFantasia { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        public string Contribuyente { get; set; }
        /// <summary>
        /// Nullable Guid references stay null when no link exists, unlike GuidEmpresa, which is
        /// Guid.Empty until it is assigned.
        /// </summary>
        public Guid? GuidDireccion { get; set; }
        public Guid? GuidClienteTipo { get; set; }
        public Guid? GuidUsuario { get; set; }
        public string Observaciones { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Guid? GuidSucursal { get; set; }
        public Guid? GuidComprobFactTipo { get; set; }
        public Guid? GuidComprobCondPago { get; set; }
        public Guid? GuidComprobCptoTipo { get; set; }
        public Guid? GuidPrecioLista { get; set; }
        /// <summary>
        /// Nothing ties EntidadDireccion to GuidDireccion, or Contacto to any Guid here: assigning
        /// one leaves the other unchanged, so callers must keep them consistent themselves.
        /// </summary>
        public EntidadesDireccionEnt EntidadDireccion { get; set; }
        public ContactoEnt Contacto { get; set; }

    }
}
