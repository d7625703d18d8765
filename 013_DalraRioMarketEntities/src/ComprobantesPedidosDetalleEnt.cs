/*
 * Holds one element of ComprobantesPedidoEnt's detail list as plain settable properties, with no
 * derived totals, unlike ComprobantesDeudoresDetalleEnt.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ComprobantesPedidosDetalleEnt
    {
        public Guid Guid { get; set; }

        public Guid GuidComprobPedido { get; set; }

        public Guid GuidItem { get; set; }

        public Guid? GuidStock { get; set; }

        public string Descripcion { get; set; }

        public decimal Cantidad { get; set; }

        /// <summary>
        /// Precio may be null while Cantidad may not, and no member here multiplies them or applies
        /// PorcRenglon, so no line total is computed in this class.
        /// </summary>
        public decimal? Precio { get; set; }

        public decimal? PorcRenglon { get; set; }

        public Guid? GuidOferta { get; set; }

        public bool? EsCombo { get; set; }

        public int IdIva { get; set; }

        public DateTime FechaAlta { get; set; }

        public Guid GuidUsuarioAlta { get; set; }

        public DateTime? FechaBaja { get; set; }

        public Guid? GuidUsuarioBaja { get; set; }

        public DateTime FechaModif { get; set; }

        public Guid GuidUsuarioModif { get; set; }

        public bool Activo { get; set; }

        public int Secuencia { get; set; }
    }
}
