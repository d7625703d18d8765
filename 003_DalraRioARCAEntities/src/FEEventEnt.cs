namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Eventos ocurridos.
	/// </summary>
	public class FEEventEnt
	{
		/// <summary>
		/// Code defaults to 0 and Message to null when they are not set.
		/// </summary>
		private int _Code;
		private string _Message;

		/// <summary>
		/// Código del evento.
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
