/*
 * Order record with five DateTime stamps, a decimal Precio, a ReferenceID, a ShareLocationUrl, an
 * Estado and its Detalles lines. PedidosYaResult treats an order as pending only when Estado is
 * PREORDER. Any date left unset stays at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities.PedidosYa
{
    public class PedidosYaEnt
    {
        public string ID { get; set; }
        public DateTime FechaAlta { get; set; }
        public DateTime FechaRetira { get; set; }
        public DateTime FechaEntrega { get; set; }
        public DateTime FechaExpira { get; set; }
        public DateTime FechaModif { get; set; }
        public decimal Precio { get; set; }
        public string ReferenceID { get; set; }
        public string ShareLocationUrl { get; set; }
        public PedidosYaEstados Estado { get; set; }
        public List<PedidosYaDetalleEnt> Detalles { get; set; }
    }
}
