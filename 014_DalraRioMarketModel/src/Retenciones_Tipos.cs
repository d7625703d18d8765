using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Tipos de retenciones
    /// </summary>
    public class Retenciones_Tipos
    {
        /// <summary>
        /// Guid de la retención
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Codigo de la retención
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Descripcion de la retención
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Fecha de alta
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Usuario de alta
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Fecha de baja
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Usuario de baja
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        /// <summary>
        /// Fecha de modificacion
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Usuario modificacion
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Activo?
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Para el proceso de sincronización
        /// </summary>
        public int Secuencia { get; set; }
    }
}
