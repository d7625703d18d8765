namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Errores de la AFIP.
	/// </summary>
	public class FEErrorEnt
	{
		/// <summary>
		/// Código de error.
		/// </summary>
		private int _Code;
		/// <summary>
		/// Mensaje.
		/// </summary>
		private string _Message;

		/// <summary>
		/// Código de error.
		/// </summary>
		public int Code
		{
			// Code defaults to 0 when it is not set. Message defaults to null.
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
