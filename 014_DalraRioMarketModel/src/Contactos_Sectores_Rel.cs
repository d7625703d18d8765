/*
 * Holds a Guid key, Activo and the creation and cancellation audit fields. Unlike most model
 * classes here, it carries no FechaModif or GuidUsuarioModif.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Link between a contact and a sector.
    /// </summary>
    public class Contactos_Sectores_Rel
    {
        public System.Guid Guid { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public bool Activo { get; set; }
    }
}
