using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Detalle de retenciones
    /// </summary>
    public class Retenciones_Detalle
    {
        /// <summary>
        /// Guid del detalle
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Guid de la retención
        /// </summary>
        public System.Guid GuidRetencion { get; set; }

        /// <summary>
        /// Importe mínimo a partir del cual retener
        /// </summary>
        public Nullable<decimal> ImporteDesde { get; set; }

        /// <summary>
        /// Importe máximo a partir
        /// </summary>
        public Nullable<decimal> ImporteHasta { get; set; }

        /// <summary>
        /// Porcentaje de retencion
        /// </summary>
        public Nullable<decimal> Porcentaje { get; set; }

        /// <summary>
        /// Importe fijo de retención
        /// </summary>
        public Nullable<decimal> ImporteFijo { get; set; }

        /// <summary>
        /// Importe mínimo
        /// </summary>
        public Nullable<decimal> ImporteMinimo { get; set; }

        /// <summary>
        /// Fecha de Alta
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
        /// Fecha de modificación
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Usuario de modificación
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Para el proceso de sincroniazción
        /// </summary>
        public int Secuencia { get; set; }

        /// <summary>
        /// Parent withholding matching GuidRetencion.
        /// </summary>
        public virtual Retenciones Retenciones { get; set; }
    }
}
