/*
 * Stores a current date, last-payment and end dates, an Abono amount, a flag and two link strings.
 * Only FechaVto and DiasPorVencer are computed, both from the dates; every other member is a plain
 * stored value.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class LicencyEnt
    {
        private System.DateTime _FechaActual;
        private System.Nullable<System.DateTime> _FechaUltPago;
        private System.Nullable<System.DateTime> _FechaBaja;
        private decimal? _Abono;
        /// <summary>
        /// Defaults to true, so a new instance has the flag set until it is cleared.
        /// </summary>
        private bool _RequiereComprobPago = true;
        private string _LinkPagoQR;
        private string _LinkSuscipcion;

        public DateTime FechaActual
        {
            get
            {
                return _FechaActual;
            }
            set
            {
                _FechaActual = value;
            }
        }

        public DateTime? FechaUltPago
        {
            get
            {
                return _FechaUltPago;
            }
            set
            {
                _FechaUltPago = value;
            }
        }

        public DateTime? FechaBaja
        {
            get
            {
                return _FechaBaja;
            }
            set
            {
                _FechaBaja = value;
            }
        }

        public DateTime FechaVto
        {
            get
            {
                // Precedence is FechaBaja if set, otherwise FechaUltPago plus 30 days, otherwise
                // FechaActual itself. FechaBaja wins even when it is earlier than the
                // payment-based date.
                return _FechaBaja.HasValue ? _FechaBaja.Value : _FechaUltPago.HasValue ? _FechaUltPago.Value.AddDays(30) : _FechaActual;
            }
        }

        public int DiasPorVencer
        { 
            get
            {
                // Whole days from FechaActual to FechaVto, truncated toward zero. With FechaActual
                // at day 10 and FechaUltPago at day 1, FechaVto is day 31 and the result is 21.
                // With neither date set the result is 0, and a FechaVto already past gives a
                // negative count.
                return FechaVto.Subtract(_FechaActual).Days;
            }

        }
        public decimal? Abono
        {
            get
            {
                return _Abono;
            }
            set
            {
                _Abono = value;
            }
        }
        public bool RequiereComprobPago
        {
            get
            {
                return _RequiereComprobPago;
            }
            set
            {
                _RequiereComprobPago = value;
            }
        }
        public string LinkPagoQR
        {
            get
            {
                return _LinkPagoQR;
            }
            set
            {
                _LinkPagoQR = value;
            }
        }
        public string LinkSuscipcion
        {
            get
            {
                return _LinkSuscipcion;
            }
            set
            {
                _LinkSuscipcion = value;
            }
        }

    }
}
