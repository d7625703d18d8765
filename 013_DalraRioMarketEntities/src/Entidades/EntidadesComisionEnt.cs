/*
 * Holds one commission row and derives three read-only values from its stored fields: the line
 * total, a fallback receipt number and the employee's display name.
 */
using System;

namespace DalraRio.Market.Entities.Entidades
{
    public class EntidadesComisionEnt
    {
        public DateTime FechaAlta { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string Categoria { get; set; }
        public string Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal? Precio { get; set; }
        /// <summary>
        /// A null Precio counts as 0. Cantidad 3 with Precio 2.50 gives 7.50, and with no price it
        /// gives 0.
        /// </summary>
        public decimal Total => Cantidad * (Precio ?? 0);
        public decimal? PorcComision { get; set; }
        public decimal? Importe { get; set; }
        public string MedioPago { get; set; }
        public int Secuencia { get; set; }
        public int? IdValorTipoAgrupa { get; set; }
        public Guid GuidComprobante { get; set; }
        public decimal? TotalComprobante { get; set; }
        public int SignoOperacion { get; set; }

        private string _NroComprobante;
        public string NroComprobante { 
            // When no number was set, one is built from Secuencia left-padded with zeros to eight
            // characters: Secuencia 42 gives P-0000-00000042.
            get => string.IsNullOrEmpty(_NroComprobante) ? "P-0000-" + Secuencia.ToString().PadLeft(8, '0') : _NroComprobante;
            set => _NroComprobante = value;
        }

        /// <summary>
        /// Returns Apellido alone when Nombres is null or empty; otherwise it joins the two with
        /// one space.
        /// </summary>
        public string Empleado
        {
            get
            {
                string sRetorno = Apellido;
                if (!string.IsNullOrEmpty(Nombres)) 
                { 
                    sRetorno += " " + Nombres;
                }
                return sRetorno;
            }
        }
    }
}
