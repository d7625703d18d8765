/*
 * Holds one set of values as auto-properties, plus two read-only properties computed from them on
 * every read. Descripcion joins Apellido and Nombres, and CodBarra wraps Secuencia in a fixed
 * pattern.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class EntidadesEmpleadoEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        /// <summary>
        /// Codigo is nullable here, so it can be absent, unlike Secuencia, which defaults to 0.
        /// </summary>
        public int? Codigo { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        public Guid? GuidDireccion { get; set; }
        public Guid? GuidHorario { get; set; }
        public Guid? GuidUsuario { get; set; }
        public Guid? GuidSector { get; set; }
        public string Observaciones { get; set; }
        public DateTime? FechaIngreso { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public string UserName { get; set; }
        public string UserToken { get; set; }
        public decimal? CodSector { get; set; }
        public string DescSector { get; set; }

        /// <summary>
        /// A null part concatenates as empty, so a null Apellido yields a leading space followed by
        /// Nombres, and two null parts yield a single space.
        /// </summary>
        public string Descripcion
        {
            get { return Apellido + " " + Nombres; }
        }

        /// <summary>
        /// Secuencia 42 formats as "*CODEMP42*", and an unset Secuencia gives "*CODEMP0*".
        /// </summary>
        public string CodBarra
        {
            get { return string.Format("*CODEMP{0}*",Secuencia); }
        }

    }
}
