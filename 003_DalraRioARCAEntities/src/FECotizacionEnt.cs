namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase que representa un item de AFIP con los códigos de monedas
	/// <para><see cref="FECotizacionEnt">FECotizacionEnt</see></para>
	/// <seealso cref="FECotizacionEnt.MonId">MonId</seealso>
	/// <seealso cref="FECotizacionEnt.MonCotiz">MonCotiz</seealso>
	/// <seealso cref="FECotizacionEnt.FchCotiz">FchCotiz</seealso>
	/// </summary>
	public class FECotizacionEnt
	{
		/// <summary>
		/// Código de la moneda.
		/// </summary>
		private string _MonId;
		/// <summary>
		/// Cotización de la moneda.
		/// </summary>
		private double _MonCotiz;
		/// <summary>
		/// Fecha de cotización.
		/// </summary>
		private string _FchCotiz;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FECotizacionEnt()
		{
		}

		#region "Public Properties"

		/// <summary>
		/// Identificador de la moneda.
		/// </summary>
		public string MonId
		{
			set { _MonId = value; }
			get { return _MonId; }
		}

		/// <summary>
		/// Cotización de la moneda.
		/// </summary>
		public double MonCotiz
		{
			// Stored as double, while MonedaEnt.Cotizacion is decimal?, so converting between them
			// may round.
			set { _MonCotiz = value; }
			get { return _MonCotiz; }
		}

		/// <summary>
		/// Fecha de cotización.
		/// </summary>
		public string FchCotiz
		{
			// Raw string as received. Unlike the CAE dates, it has no parsed DateTime counterpart.
			set { _FchCotiz = value; }
			get { return _FchCotiz; }
		}
		#endregion
	}
}
