/*
 * Holds a current date, an expiry date and an optional Abono amount as plain settable values; the
 * constructor gives FechaActual its starting value.
 */
using System;


namespace DalraRio.Market.Entities
{
    public class FechasEnt
    {
        public FechasEnt():base()
        {
            // On day D this sets FechaActual to D plus 32 days at 00:00, because DateTime.Today
            // has no time part. FechaVto stays DateTime.MinValue until it is set.
            _FechaActual = DateTime.Today.AddDays(32);
        }
        private DateTime _FechaActual;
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

        private DateTime _FechaVto;
        public DateTime FechaVto
        {
            get
            {
                return _FechaVto;
            }
            set
            {
                _FechaVto = value;
            }
        }
        private decimal? _Abono;
        public decimal? Abono
        {
            get { return _Abono; }
            set { _Abono = value; }

        }
    }
}
