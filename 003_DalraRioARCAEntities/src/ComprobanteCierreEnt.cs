/*
 * Plain data holder for one closing line of a voucher; its nullable numbers stay null until set.
 */
namespace DalraRio.ARCA.Entities
{
	public class ComprobanteCierreEnt
	{
		public decimal? Importe { get; set; }
		public string IdSegunAfip { get; set; }
		public int? IdentificadorBajada { get; set; }
		public decimal? BaseImponible { get; set; }
		public decimal? PorcentajeAAplicar { get; set; }
	}
}
