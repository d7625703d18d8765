using System.Collections.Generic;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Resultado devuelto por la AFIP en respuesta a la operación FECompConsultar.
	/// <para><see cref="FECompConsResultEnt">FECompConsResultEnt</see>:</para>
	/// <seealso cref="FECompConsResultEnt.FEResultGet">FEResultGet</seealso>
	/// <seealso cref="FECompConsResultEnt.Events">Events</seealso>
	/// <seealso cref="FECompConsResultEnt.Errors">Errors</seealso>
	/// </summary>
	public class FECompConsResultEnt
	{
		/// <summary>
		/// Unlike FECAEResultEnt, the detail object is created up front, so FEResultGet is never
		/// null until a caller sets it to null.
		/// </summary>
		private FEResultGetEnt _FEResultGet = new FEResultGetEnt();
		private List<FEEventEnt> _Events = new List<FEEventEnt>();
		private List<FEErrorEnt> _Errors = new List<FEErrorEnt>();
		
        /// <summary>
        /// Detalle de la respuesta de AFIP.
        /// </summary>
        public FEResultGetEnt FEResultGet
        {
            get { return _FEResultGet; }
            set { _FEResultGet = value; }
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
            get { return _Errors; }
            set { _Errors = value; }
        }

		/// <summary>
		/// Indica que hay errores.
		/// </summary>
		private bool HasErrors
		{
			// Private, and throws if Errors was set to null. An empty list means no errors.
			get { return _Errors.Count > 0; }
		}

		/// <summary>
		/// Indica que hay eventos.
		/// </summary>
		private bool HasEvents
		{
			// Private. Counts Events only, so a null Events list makes it throw.
			get { return _Events.Count > 0; }
		}
	}
}
