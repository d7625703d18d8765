namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Observaciones de la AFIP.
	/// </summary>
	public class FEWarningEnt
	{
		/// <summary>
		/// Same shape as FEErrorEnt and FEEventEnt, but kept as a separate type so each lands in
		/// its own list.
		/// </summary>
		private int _Code;
		private string _Message;

		/// <summary>
		/// Código de la observación.
		/// </summary>
		public int Code
		{
			set { _Code = value; }
			get { return _Code; }
		}

		/// <summary>
		/// Mensaje.
		/// </summary>
		public string Message
		{
			set { _Message = value; }
			get { return _Message; }
		}
	}
}
