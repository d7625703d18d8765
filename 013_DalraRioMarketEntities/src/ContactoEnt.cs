/*
 * Holds one set of values linked to another record through GuidEntidad. Every property is an
 * auto-property that keeps whatever is assigned, including null strings, with no logic or
 * validation.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ContactoEnt
    {
        public Guid Guid { get; set; }
        public int IdTabla { get; set; }
        public Guid GuidEntidad { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string Email { get; set; }
        public string Celular { get; set; }
        public string Telefono { get; set; }
        public string Interno { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        public string Sectores { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        /// <summary>
        /// Only the Baja date and user are nullable, so they stay null until set, while FechaAlta
        /// and FechaModif default to DateTime.MinValue.
        /// </summary>
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    }
}
