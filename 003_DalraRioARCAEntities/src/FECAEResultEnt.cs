using System.Collections.Generic;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Resultado devuelto por la AFIP en respuesta a la operación FECAESolicitar.
	/// <para><see cref="FECAEResultEnt">FECAEResultEnt</see>:</para>
	/// <seealso cref="FECAEResultEnt.FeCabResp">FeCabResp</seealso>
	/// <seealso cref="FECAEResultEnt.FeDetResp">FeDetResp</seealso>
	/// <seealso cref="FECAEResultEnt.Events">Events</seealso>
	/// <seealso cref="FECAEResultEnt.Errors">Errors</seealso>
	/// <seealso cref="FECAEResultEnt.Warnings">Warnings</seealso>
	/// </summary>
	public class FECAEResultEnt
	{
		/// <summary>
		/// Only the header starts null; every list starts empty, so callers can iterate the lists
		/// without a null check unless a setter replaces them with null.
		/// </summary>
		private FECAECabEnt _FeCabResp;
		private List<FECAEDetEnt> _FeDetResp = new List<FECAEDetEnt>();
		private List<FEEventEnt> _Events = new List<FEEventEnt>();
		private List<FEErrorEnt> _Errors = new List<FEErrorEnt>();
		private List<FEWarningEnt> _Warnings = new List<FEWarningEnt>();
		
        /// <summary>
        /// Cabecera de la respuesta de AFIP
        /// </summary>
        public FECAECabEnt FeCabResp
        {
            get { return _FeCabResp; }
            set { _FeCabResp = value; }
        }

        /// <summary>
        /// Detalle de la respuesta de AFIP. Es un lista de <see cref="FECAEDetEnt">FECAEDetEnt</see>
        /// </summary>
        public List<FECAEDetEnt> FeDetResp
        {
            get { return _FeDetResp; }
            // The setter swaps in the caller's list instance, so later changes to that list show
            // up here.
            set { _FeDetResp = value; }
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
        /// Detalle de Observaciones de la respuesta de AFIP. Es un lista de <see cref="FEWarningEnt">FEWarningEnt</see>.
        /// </summary>
        public List<FEWarningEnt> Warnings
        {
            // Observations are kept apart from Errors. An observation does not count towards
            // HasErrors.
            get { return _Warnings; }
            set { _Warnings = value; }
        }

		/// <summary>
		/// Indica que hay errores.
		/// </summary>
		private bool HasErrors
		{
			// Throws if Errors was set to null. Being private, it is only visible inside this
			// class.
			get { return _Errors.Count > 0; }
		}

		/// <summary>
		/// Indica que hay eventos.
		/// </summary>
		private bool HasEvents
		{
			// Same rule as HasErrors, but for the Events list.
			get { return _Events.Count > 0; }
		}
	}
}
