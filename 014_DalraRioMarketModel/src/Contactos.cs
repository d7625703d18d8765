/*
 * Holds a contact person attached to a row of any table. IdTabla and GuidEntidad together point at
 * that owner, so the only typed navigation is to the Tablas row, not to the owner. Besides names,
 * e-mail and phone data, it carries the usual creation, cancellation and change audit fields and
 * Activo.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Contact person of a row of another table (IdTabla names the table, GuidEntidad the row).
    /// </summary>
    public class Contactos
    {
        public System.Guid Guid { get; set; }
        /// <summary>
        /// A GuidEntidad alone does not say which table to search, so it is always read together
        /// with IdTabla.
        /// </summary>
        public int IdTabla { get; set; }
        public System.Guid GuidEntidad { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string Email { get; set; }
        public string Celular { get; set; }
        public string Telefono { get; set; }
        public string Interno { get; set; }
        /// <summary>
        /// Optional, unlike the audit dates below.
        /// </summary>
        public Nullable<System.DateTime> FechaNacimiento { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        public virtual Tablas Tablas { get; set; }
    }
}
