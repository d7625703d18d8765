namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase que representa un <see cref="FEPtoVentaEnt">FEPtoVentaEnt</see>.
	/// <seealso cref="FEPtoVentaEnt.Nro">Nro</seealso>	
	/// <seealso cref="FEPtoVentaEnt.EmisionTipo">EmisionTipo</seealso>
	/// <seealso cref="FEPtoVentaEnt.Bloqueado">Bloqueado</seealso>
	/// <seealso cref="FEPtoVentaEnt.FchBaja">FchBaja</seealso>
	/// </summary>
	public class FEPtoVentaEnt
	{
		/// <summary>
		/// Holds codes as strings exactly as received; nothing here checks them against the
		/// documented values.
		/// </summary>
		private int _Nro;
		private string _EmisionTipo;
		private string _Bloqueado;
		private string _FchBaja;

		/// <summary>
		/// Número del punto de venta.
		/// </summary>
		public int Nro
		{
			set { _Nro = value; }
			get { return _Nro; }
		}

		/// <summary>
		/// Emisión de tipo (R=En línea por CAE, C=Por CAEA).
		/// </summary>
		public string EmisionTipo
		{
			set { _EmisionTipo = value; }
			get { return _EmisionTipo; }
		}

		/// <summary>
		/// Indica si punto de venta está bloqueado (S=Si está bloqueado, N=No está bloqueado).
		/// </summary>
		public string Bloqueado
		{
			// This is a string, not a bool, so callers must compare it with "S" themselves.
			set { _Bloqueado = value; }
			get { return _Bloqueado; }
		}

		/// <summary>
		/// Fecha de baja del punto de venta (vacío = no está de baja).
		/// </summary>
		public string FchBaja
		{
			// Both empty and null can occur, so check for both to treat the point of sale as
			// active.
			set { _FchBaja = value; }
			get { return _FchBaja; }
		}
	}
}
