namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase de Cabecera de Comprobante.
	/// Datos de cabecera (<see cref="FECAECabEnt">FECAECabEnt</see>):
	/// <seealso cref="FECAECabEnt.Cuit">Cuit</seealso>,
	/// <seealso cref="FECAECabEnt.PtoVta">PtoVta</seealso>,
	/// <seealso cref="FECAECabEnt.CbteTipo">CbteTipo</seealso>,
	/// <seealso cref="FECAECabEnt.FchProceso">FchProceso</seealso>,
	/// <seealso cref="FECAECabEnt.CantReg">CantReg</seealso>,
	/// <seealso cref="FECAECabEnt.Resultado">Resultado</seealso>,
	/// <seealso cref="FECAECabEnt.Reproceso">Reproceso</seealso>
	/// </summary>
	public class FECAECabEnt
	{
		/// <summary>
		/// Plain field-backed properties with no validation; every value comes from the caller or
		/// the response mapping as is.
		/// </summary>
		private long _Cuit;
		private int _PtoVta;
		private int _CbteTipo;
		/// <summary>
		/// Kept as the raw string from the response, not parsed, so no date format is enforced
		/// here.
		/// </summary>
		private string _FchProceso;
		/// <summary>
		/// Not checked against the actual number of detail rows in the response.
		/// </summary>
		private int _CantReg;
		/// <summary>
		/// Held as a code string; nothing here restricts it to "A" or "R".
		/// </summary>
		private string _Resultado;
		/// <summary>
		/// A string flag, not a bool, so any value is kept exactly as received.
		/// </summary>
		private string _Reproceso;

		/// <summary>
		/// Cuit del cliente.
		/// </summary>
		public long Cuit
		{
			set { _Cuit = value; }
			get { return _Cuit; }
		}

		/// <summary>
		/// Número de punto de venta.
		/// </summary>
		public int PtoVta
		{
			set { _PtoVta = value; }
			get { return _PtoVta; }
		}

		/// <summary>
		/// Código de tipo de comprobante.
		/// </summary>
		public int CbteTipo
		{
			set { _CbteTipo = value; }
			get { return _CbteTipo; }
		}

		/// <summary>
		/// Fecha de proceso de AFIP.
		/// </summary>
		public string FchProceso
		{
			set { _FchProceso = value; }
			get { return _FchProceso; }
		}

		/// <summary>
		/// Cantidad de comprobantes.
		/// </summary>
		public int CantReg
		{
			set { _CantReg = value; }
			get { return _CantReg; }
		}

		/// <summary>
		/// Resultado del proceso de autorización de comprobante (A=Aprobado, R=Rechazado)
		/// </summary>
		public string Resultado
		{
			set { _Resultado = value; }
			get { return _Resultado; }
		}

		/// <summary>
		/// Indica si el comprobante está siendo reprocesado.
		/// </summary>
		public string Reproceso
		{
			set { _Reproceso = value; }
			get { return _Reproceso; }
		}
	}
}
