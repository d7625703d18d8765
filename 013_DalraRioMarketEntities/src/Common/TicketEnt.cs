/*
 * Holds flat properties for one ticket row: receipt-level Guid values, date and total sit beside
 * the item's Codigo, Descripcion, Categoria, IdIva, Cantidad and Precio, so each row repeats its
 * receipt data. It has no logic.
 */
using System;

namespace DalraRio.Market.Entities.Common
{
    public class TicketEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public Guid GuidSucursal { get; set; }
        public Guid GuidComprobante { get; set; }
        public DateTime FechaComprobante { get; set; }
        public decimal TotalComprobante { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Categoria { get; set; }
        public int IdIva { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Precio { get; set; }
    }
}
