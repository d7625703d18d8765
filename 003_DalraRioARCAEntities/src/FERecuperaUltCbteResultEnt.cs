using System.Collections.Generic;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Resultado devuelto por la AFIP en respuesta a la operación FECompUltimoAutorizado.
	/// <para><see cref="FERecuperaUltCbteResultEnt">FERecuperaUltCbteResultEnt</see>:</para>
	/// <seealso cref="FERecuperaUltCbteResultEnt.PtoVta">PtoVta</seealso>
	/// <seealso cref="FERecuperaUltCbteResultEnt.CbteTipo">CbteTipo</seealso>
	/// <seealso cref="FERecuperaUltCbteResultEnt.CbteNro">CbteNro</seealso>
	/// <seealso cref="FERecuperaUltCbteResultEnt.Events">Events</seealso>
	/// <seealso cref="FERecuperaUltCbteResultEnt.Errors">Errors</seealso>
	/// </summary>
	public class FERecuperaUltCbteResultEnt
	{
		/// <summary>
		/// The last number defaults to 0 when the response does not set it.
		/// </summary>
		private int _PtoVta;
		private int _CbteTipo;
		private int _CbteNro;
		private List<FEEventEnt> _Events = new List<FEEventEnt>();
		private List<FEErrorEnt> _Errors = new List<FEErrorEnt>();

		/// <summary>
		/// Número del punto de venta.
		/// </summary>
		public int PtoVta
		{
			set { _PtoVta = value; }
			get { return _PtoVta; }
		}

		/// <summary>
		/// Código del tipo de comprobante.
		/// </summary>
		public int CbteTipo
		{
			set { _CbteTipo = value; }
			get { return _CbteTipo; }
		}

		/// <summary>
		/// Número del último comprobante.
		/// </summary>
		public int CbteNro
		{
			// The next voucher to issue is usually this value plus 1; for example, 41 means 42
			// comes next.
			set { _CbteNro = value; }
			get { return _CbteNro; }
		}

        /// <summary>
        /// Detalle de Eventos de la respuesta de AFIP. Es un lista de <see cref="FEEventEnt">FEEventEnt</see>.
        /// </summary>
        public List<FEEventEnt> Events
        {
            get { return _Events; }
            set { _Events = value; }
        }

        /// <summary>
        /// Detalle de Errores de la respuesta de AFIP. Es un lista de <see cref="FEErrorEnt">FEErrorEnt</see>.
        /// </summary>
        public List<FEErrorEnt> Errors
        {
            // Both lists start empty. The setters can replace them with another instance or with
            // null.
            get { return _Errors; }
            set { _Errors = value; }
        }

		/// <summary>
		/// Indica que hay errores.
		/// </summary>
		private bool HasErrors
		{
			// Private, and throws if Errors was set to null.
			get { return _Errors.Count > 0; }
		}

		/// <summary>
		/// Indica que hay eventos.
		/// </summary>
		private bool HasEvents
		{
			// Private, and throws if Events was set to null.
			get { return _Events.Count > 0; }
		}
	}
}
