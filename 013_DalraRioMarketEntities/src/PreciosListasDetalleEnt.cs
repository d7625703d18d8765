/*
 * Links GuidItem to GuidPreciosLista as auto-properties with no logic. Porcentaje and GuidStock
 * may be null, and PrecioVta is a decimal while PrecioLista is a string.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class PreciosListasDetalleEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidPreciosLista { get; set; }
        public Guid GuidItem { get; set; }
        public Guid? GuidStock { get; set; }
        public decimal? Porcentaje { get; set; }
        public decimal PrecioVta { get; set; }
        public string PrecioLista { get; set; }
        public bool Activo { get; set; }

    }
}
