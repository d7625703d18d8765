/*
 * Holds a header record, its audit fields and a stored Total as plain settable properties. It also
 * exposes a client object and a list of ComprobantesPedidosDetalleEnt rows, but it fills neither
 * of them. Nothing here computes Total from the rows or keeps the two in step, so whoever fills
 * the object must set both.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities
{
    public class ComprobantesPedidoEnt
    {
        private EntidadesClienteEnt _EntidadCliente;

        /// <summary>
        /// Starts as null, not as an empty list, so a list must be assigned before rows are added
        /// or iterated.
        /// </summary>
        private List<ComprobantesPedidosDetalleEnt> _ComprobantesPedidosDetalles;

        public Guid Guid { get; set; }

        public Guid GuidEmpresa { get; set; }

        public Guid GuidSucursal { get; set; }

        public Guid? GuidEntidadCliente { get; set; }

        public Guid? GuidEntidadEmpleado { get; set; }

        public Guid? GuidMesa { get; set; }

        public int IdTipo { get; set; }

        public int IdEstado { get; set; }

        public bool? Retira { get; set; }

        /// <summary>
        /// A stored value, not a sum of ComprobantesPedidosDetalles, so it can differ from the rows
        /// if only one of them is changed.
        /// </summary>
        public decimal Total { get; set; }

        public decimal? ImporteAbonar { get; set; }

        public string MensajePedido { get; set; }

        public DateTime FechaAlta { get; set; }

        public Guid GuidUsuarioAlta { get; set; }

        public DateTime? FechaBaja { get; set; }

        public Guid? GuidUsuarioBaja { get; set; }

        public DateTime FechaModif { get; set; }

        public Guid GuidUsuarioModif { get; set; }

        public bool Activo { get; set; }

        public int Operacion { get; set; }

        public int Secuencia { get; set; }

        public int Count { get; set; }

        public EntidadesClienteEnt EntidadCliente
        {
            get
            {
                return _EntidadCliente;
            }
            set
            {
                _EntidadCliente = value;
            }
        }

        public List<ComprobantesPedidosDetalleEnt> ComprobantesPedidosDetalles
        {
            get
            {
                return _ComprobantesPedidosDetalles;
            }
            set
            {
                _ComprobantesPedidosDetalles = value;
            }
        }
    }
}
