/*
 * Plain data holder for one voucher, with its numbers, type codes, dates, totals, customer and
 * currency. It also carries a list of closing entries and a list of associated vouchers of this
 * same type, so vouchers can nest.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.ARCA.Entities
{
    public class ComprobanteEnt
    {
        public Guid Guid { get; set; }
        public string NroComprobante { get; set; }
        public string NroRemito { get; set; }
        public string DescFiscal { get; set; }
        public string PuntoVenta { get; set; }
        public string Letra { get; set; }
        public int Operacion { get; set; }
        public int IdDocumTipo { get; set; }
        public string NroImpos { get; set; }
        public DateTime? FechaComprob { get; set; }
        public DateTime? FechaVto { get; set; }
        public decimal? Subtotal { get; set; }
        public decimal? Total { get; set; }
        public string IdContribuyente { get; set; }
        /// <summary>
        /// GuidMoneda and Moneda are set separately; nothing in this class keeps the two in
        /// agreement.
        /// </summary>
        public Guid? GuidMoneda { get; set; }		
        public string OpcionalesValor { get; set; }
        public int Secuencia { get; set; }
        public int CbteNro { get; set; }
        public int CbteTipo { get; set; }
		public string Cliente { get; set; }
        public string DomicilioCliente { get; set; }

        public MonedaEnt Moneda { get; set; }

        /// <summary>
        /// Both lists start empty, so a new instance can be added to without a null check, but
        /// either setter accepts any list, null included.
        /// </summary>
        private List<ComprobanteCierreEnt> _ComprobantesCierres = new List<ComprobanteCierreEnt>();
		public List<ComprobanteCierreEnt> ComprobantesCierres
        {
            get => _ComprobantesCierres;
            set => _ComprobantesCierres = value;
        }

        private List<ComprobanteEnt> _ComprobAsociados = new List<ComprobanteEnt>();
        public List<ComprobanteEnt> ComprobAsociados
        {
            get => _ComprobAsociados;
            set => _ComprobAsociados = value;
        }
    }
}
