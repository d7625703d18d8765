/*
 * Holds one Notificaciones_Emails row keyed by a Guid, with Clave, Descripcion, an address, audit
 * fields and Activo, plus one reference to Entidades_Clientes_Tipos.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Notificaciones_Emails
    {
        public System.Guid Guid { get; set; }
        public string Clave { get; set; }
        public string Descripcion { get; set; }
        public string EmailAdress { get; set; }
        /// <summary>
        /// FechaEnvio is nullable, so a row with no send date keeps null rather than any date.
        /// </summary>
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// GuidEntidadClienteTipo is nullable, so a row can exist without an
        /// Entidades_Clientes_Tipos value, and the navigation property can then be null.
        /// </summary>
        public Nullable<System.Guid> GuidEntidadClienteTipo { get; set; }
    
        public virtual Entidades_Clientes_Tipos Entidades_Clientes_Tipos { get; set; }
    }
}
