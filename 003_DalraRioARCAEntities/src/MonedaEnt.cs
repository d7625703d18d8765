/*
 * Plain currency data: a code, a rate and a coefficient, each null until set.
 */
namespace DalraRio.ARCA.Entities
{
    public class MonedaEnt
    {
        public string CodigoAfip { get; set; }
        public decimal? Cotizacion { get; set; }
        public decimal? CoeficienteRelacion { get; set; }
    }
}
