using System;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Datos a ingresar por comprobante (<see cref="FECAEDetEnt">FECAEDetEnt</see>):
	/// <seealso cref="FECAEDetEnt.CAE">CAE</seealso>,
	/// <seealso cref="FECAEDetEnt.CAEFchVto">CAEFchVto</seealso>,
	/// <seealso cref="FECAEDetEnt.Resultado">Resultado</seealso>,
	/// <seealso cref="FECAEDetEnt.FechaVtoCAE">FechaVtoCAE</seealso>
	/// </summary>
	public class FECAEDetEnt
	{
		/// <summary>
		/// These hold the per-invoice response values as strings; FechaVtoCAE is the only derived
		/// member.
		/// </summary>
		private string _CAE;
		private string _CAEFchVto;
		private string _Resultado;

		/// <summary>
		/// Código de Autorización Electrónico tal como figura en la página de AFIP.
		/// </summary>
		public string CAE
		{
			set { _CAE = value; }
			get { return _CAE; }
		}

		/// <summary>
		/// Fecha de vencimiento del Código de Autorización Electrónico.
		/// </summary>
		public string CAEFchVto
		{
			set { _CAEFchVto = value; }
			get { return _CAEFchVto; }
		}

		/// <summary>
		/// Resultado: A=Aprobado, R=Rechazado).
		/// </summary>
		public string Resultado
		{
			set { _Resultado = value; }
			get { return _Resultado; }
		}

		/// <summary>
		/// Obtiene la fecha de vencimiento del CAE
		/// </summary>
		public DateTime FechaVtoCAE
		{
			get { 
				// Expects CAEFchVto as yyyyMMdd, e.g. "20240315" gives 15 March 2024. A null value
				// throws NullReferenceException, a shorter string throws
				// ArgumentOutOfRangeException, and non-digits throw FormatException.
				return new DateTime(int.Parse(_CAEFchVto.Substring(0, 4)), int.Parse(_CAEFchVto.Substring(4, 2)), int.Parse(_CAEFchVto.Substring(6, 2))); 
			}
		}
	}
}
