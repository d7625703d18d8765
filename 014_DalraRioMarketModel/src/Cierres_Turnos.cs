/*
 * A flat record of one shift closing, with start and end dates, sales, covers, tables, orders and
 * cash totals, and company and branch Guids. It has no constructor, no navigation properties and
 * no derived values, so every total is whatever the caller stored.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Cierres_Turnos
    {
         public System.Guid Guid { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public System.DateTime FechaFin { get; set; }
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// The class never checks that TotalVentas equals TotalVentasEfectivo plus
        /// TotalVentasOtrosMedios. Each figure is stored on its own.
        /// </summary>
        public decimal TotalVentas { get; set; }
        public decimal TotalVentasEfectivo { get; set; }
        public decimal TotalVentasOtrosMedios { get; set; }
        public decimal TotalVentasAnuladas { get; set; }
        public int TotalCubiertos { get; set; }
        public int TotalMesas { get; set; }
        public int TotalPedidos { get; set; }

        /// <summary>
        /// The cash figures are independent fields, and none is derived here from the others.
        /// </summary>
        public decimal TotalIngresos { get; set; }
        public decimal TotalEgresos { get; set; }
        public decimal TotalCaja { get; set; }
        public decimal SaldoCaja { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public int Secuencia { get; set; }
        
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidSucursal { get; set; }
    }
}
