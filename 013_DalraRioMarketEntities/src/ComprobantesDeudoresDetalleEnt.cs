/*
 * Holds one detail row as settable properties and works out every money figure from them each time
 * it is read, so nothing derived is stored. Cantidad times Costo or Precio gives the base totals.
 * PorcAjuste and then PorcAjusteGral are applied to the unit price as compounding percentages.
 * Margins and their text forms are built on those totals, and SignoOperacion sets the sign of the
 * final adjusted total. A null Costo, Precio or percentage counts as zero or as no adjustment.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ComprobantesDeudoresDetalleEnt
    {
        /// <summary>
        /// The backing field starts at 0, so a row that is never given a NroRenglon reads as 0.
        /// </summary>
        private decimal _NroRenglon = 0;

        private decimal? _PorcentajeIVA;

        public Guid Guid { get; set; }

        public Guid GuidComprobante { get; set; }

        public Guid GuidDeposito { get; set; }

        public Guid? GuidItem { get; set; }

        public Guid GuidStock { get; set; }

        public string Categoria { get; set; }

        public string Fabricante { get; set; }

        public string Agrupador { get; set; }

        public string Descripcion { get; set; }

        public string NumeroPartida { get; set; }

        public decimal? Costo { get; set; }

        public decimal? Precio { get; set; }

        public decimal Cantidad { get; set; }

        public decimal? Faltas { get; set; }

        public decimal? PorcAjuste { get; set; }

        public Guid? GuidOferta { get; set; }

        public DateTime FechaAlta { get; set; }

        public Guid GuidUsuarioAlta { get; set; }

        public string UsuarioAlta { get; set; }

        public DateTime? FechaBaja { get; set; }

        public Guid? GuidUsuarioBaja { get; set; }

        public string UsuarioBaja { get; set; }

        public DateTime FechaModif { get; set; }

        public Guid GuidUsuarioModif { get; set; }

        public string UsuarioModif { get; set; }

        public bool Activo { get; set; }

        public int Secuencia { get; set; }

        public int? IdIva { get; set; }

        public decimal? PorcentajeIVA
        {
            get
            {
                return _PorcentajeIVA;
            }
            set
            {
                _PorcentajeIVA = value;
            }
        }

        public string PrinterName { get; set; }

        public decimal NroRenglon
        {
            get
            {
                return _NroRenglon;
            }
            set
            {
                _NroRenglon = value;
            }
        }

        public decimal CostoTotal
        {
            get
            {
                // A null Costo counts as 0, so a row without a cost has a CostoTotal of 0. For
                // example, Cantidad 2 and Costo 30 give 60.
                decimal costo = Costo ?? 0;
                return (Cantidad * costo);
            }
        }

        public decimal Total
        {
            get
            {
                // Precio follows the same rule: Cantidad 2 and Precio 50 give a Total of 100, with
                // no adjustment applied.
                decimal precio = Precio ?? 0;
                return (Cantidad * precio);
            }
        }

        public decimal TotalConAjuste
        {
            get
            {
                decimal precio = Precio ?? 0;

                // PorcAjuste is a percentage of the unit price, so a negative value lowers the
                // price. Precio 50 and PorcAjuste 10 give a unit price of 55, and Cantidad 2 then
                // gives 110.
                if (PorcAjuste != null)
                {
                    decimal ajuste = (precio * (PorcAjuste.Value / 100));
                    precio = (precio + ajuste);
                }

                return (Cantidad * precio);
            }
        }

        public decimal GananciaBruta
        {
            get
            {
                return (Total - CostoTotal);
            }
        }

        public decimal Rentabilidad
        {
            get
            {
                // A CostoTotal of 0 reports 100 whatever the price. Otherwise the result is (1 -
                // cost/total) * 100, computed only when Total is positive so the division is never
                // by zero, and 0 when Total is not positive. CostoTotal 60 and Total 100 give 40.
                return (CostoTotal == 0 ? 100 : Total > 0 ? ((1 - (CostoTotal / Total)) * 100) : 0);
            }
        }

        public string RentaText
        {
            get
            {
                // The n2 format gives two decimals and uses the current culture's separators, so
                // 40 becomes " 40.00%" under an English culture. The leading space is part of the
                // text.
                string RentaText = " " + Rentabilidad.ToString("n2") + "%";

                return RentaText;
            }
        }

        public bool PagoEfectivo { get; set; }

        public bool Anulado { get; set; }

        public decimal? PorcAjusteGral { get; set; }

        public decimal AjusteTotal
        {
            get
            {
                // The two percentages are added, not compounded. PorcAjuste 10 and PorcAjusteGral
                // 5 give 15, while TotalConAjusteGral applies them as 1.10 * 1.05, which is 15.5
                // percent.
                decimal precio = PorcAjuste ?? 0;

                if (PorcAjusteGral != null)
                {
                    precio = (precio + PorcAjusteGral.Value);
                }

                return precio;
            }
        }

        public decimal TotalConAjusteGral
        {
            get
            {
                decimal precio = Precio ?? 0;

                if (PorcAjuste != null)
                {
                    decimal ajuste = (precio * (PorcAjuste.Value / 100));
                    precio = (precio + ajuste);
                }

                // PorcAjusteGral acts on the price already raised by PorcAjuste. Precio 100,
                // PorcAjuste 10 and PorcAjusteGral 5 give 110 and then 115.5 per unit.
                if (PorcAjusteGral != null)
                {
                    decimal ajustegral = (precio * (PorcAjusteGral.Value / 100));
                    precio = (precio + ajustegral);
                }

                return (Cantidad * precio);
            }
        }

        public decimal TotalConAjusteGralConSigno
        {
            get
            {
                // SignoOperacion is an int that defaults to 0, so this product is 0 until it is
                // set. A value of -1 makes the adjusted total negative.
                return (TotalConAjusteGral * SignoOperacion);
            }
        }

        public decimal GananciaBrutaConAjusteGral
        {
            get
            {
                return (TotalConAjusteGral - CostoTotal);
            }
        }

        public decimal RentaConAjusteGral
        {
            get
            {
                // Same rule as Rentabilidad, but measured against the adjusted total. CostoTotal
                // 60 and TotalConAjusteGral 115.5 give about 48.05.
                return (CostoTotal == 0 ? 100 : TotalConAjusteGral > 0 ? ((1 - (CostoTotal / TotalConAjusteGral)) * 100) : 0);
            }
        }

        public string RentaTextConAjusteGral
        {
            get
            {
                string RentaTextConAjusteGral = " " + RentaConAjusteGral.ToString("n2") + "%";

                return RentaTextConAjusteGral;
            }
        }

        public Guid? GuidPrecioLista { get; set; }

        public string PrecioLista { get; set; }

        public int? IdValorTipoAgrupa { get; set; }

        public string MedioPago { get; set; }

        public int SignoOperacion { get; set; }
    }
}
