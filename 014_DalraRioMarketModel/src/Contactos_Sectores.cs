/*
 * Holds only a Guid key, Activo and the creation, cancellation and change audit fields, with no
 * name column and no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Sector a contact can belong to.
    /// </summary>
    public class Contactos_Sectores
    {
        public System.Guid Guid { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        /// <summary>
        /// Nullable, as a sector need not have a cancellation recorded.
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
    }
}
