namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase que permite almacenar un par clave-valor.
    /// <para><see cref="KeyValueEnt">KeyValueEnt</see>:</para>
    /// <seealso cref="KeyValueEnt.Key">Key</seealso>
    /// <seealso cref="KeyValueEnt.Value">Value</seealso>
    /// </summary>
    public class KeyValueEnt
	{
		/// <summary>
		/// Both members are object, so value types get boxed and callers must cast when reading
		/// them back.
		/// </summary>
		private object _Key;
		private object _Value;

		/// <summary>
		/// Clave
		/// </summary>
		public object Key
		{
			set { _Key = value; }
			get { return _Key; }
		}

		/// <summary>
		/// Valor
		/// </summary>
		public object Value
		{
			set { _Value = value; }
			get { return _Value; }
		}


		/// <summary>
		/// Constructor de la clase clave valor.
		/// </summary>
		public KeyValueEnt()
		{
		}

		/// <summary>
		/// Constructor de la clase clave valor.
		/// </summary>
		/// <param name="key">Clave</param>
		/// <param name="Value">Valor</param>
		public KeyValueEnt(object key, object Value)
		{
			// The parameter named Value differs from the property only by case. The field is
			// assigned directly, with no copy.
			_Key = key;
			_Value = Value;
		}

	}
}
