using System.Collections.Generic;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Esta clase es usada por los métodos públicos de la libería DalraRio.ARCA
	/// <para>Propiedades: </para>
	/// <seealso cref="FEResultEnt.Result">Result</seealso>,
	/// <seealso cref="FEResultEnt.Info">Info</seealso>, 
	/// <seealso cref="FEResultEnt.StrInfo">StrInfo</seealso>, 
	/// <seealso cref="FEResultEnt.Warnings">Warnings</seealso>, 
	/// <seealso cref="FEResultEnt.StrWarnings">StrWarnings</seealso>, 
	/// <seealso cref="FEResultEnt.Errores">Errores</seealso>, 
	/// <seealso cref="FEResultEnt.HasErrores">HasErrores</seealso>,  
	/// <seealso cref="FEResultEnt.StrErrores">StrErrores</seealso>
	/// <para>Métodos: </para>
	/// <seealso cref="FEResultEnt.AddResult(FEResultEnt)">AddResult(FEResultEnt result)</seealso>
	/// <seealso cref="FEResultEnt.AddInfo(string)">AddInfo(string message)</seealso>
	/// <seealso cref="FEResultEnt.AddWarning(string)">AddWarning(string message)</seealso>
	/// <seealso cref="FEResultEnt.AddError(string)">AddError(string error)</seealso>
	/// <seealso cref="FEResultEnt.AddError(System.Exception)">AddError(Exception ex)</seealso>
	/// <seealso cref="FEResultEnt.AddError(string, System.Exception)">AddError(string message, Exception ex)</seealso>
	/// <seealso cref="FEResultEnt.ToString">ToString()</seealso>
	/// </summary>
	public class FEResultEnt
	{
		/// <summary>
		/// Lista de Información interna de la librería.
		/// </summary>
		private List<string> _Info;
		/// <summary>
		/// Información que devuelve la AFIP cuando se autoriza un comprobante.
		/// </summary>
		private List<string> _Warnings;
		/// <summary>
		/// Información de errores internos o devueltos por la AFIP.
		/// </summary>
		private List<string> _Errores;
		/// <summary>
		/// Holds whatever setData stored. No type is recorded, so getData can only cast.
		/// </summary>
		private object _ObjectReturn;

		/// <summary>
		/// Procesó o no
		/// </summary>
		public bool Result
		{
			// Success depends only on the error list; warnings and info never make this false.
			get { return _Errores.Count == 0; }
		}

		/// <summary>
		/// Lista de Información interna de la librería.
		/// </summary>
		public List<string> Info
		{
			get { return _Info; }
		}

		/// <summary>
		/// Informa si tiene Información interna de la librería.
		/// </summary>
		public bool HasInfo
		{
			get { return _Info.Count > 0; }
		}

		/// <summary>
		/// Lista de Información interna de la librería.
		/// </summary>
		public string StrInfo
		{
			get
			{
				// Joins the items with "; ". For example, ["a","b"] gives "a; b", and an empty
				// list gives string.Empty.
				string text = string.Empty;
				foreach (string info in Info)
				{
					// The separator goes in only once text is non-empty, so a leading empty
					// message causes the next one to be added without a separator.
					if (text.Length > 0)
						text += "; ";
					text += info;
				}
				return text;
			}
		}

		/// <summary>
		/// Información que devuelve la AFIP cuando se autoriza un comprobante.
		/// </summary>
		public List<string> Warnings
		{
			// Returns the live list, so adding to it changes HasWarnings and StrWarnings directly.
			get { return _Warnings; }
		}

		/// <summary>
		/// Indica si hay alertas.
		/// </summary>
		public bool HasWarnings
		{
			get { return _Warnings.Count > 0; }
		}

		/// <summary>
		/// Información que devuelve la AFIP cuando se autoriza un comprobante.
		/// </summary>
		public string StrWarnings
		{
			get
			{
				string text = string.Empty;
				foreach (string warning in Warnings)
				{
					if (text.Length > 0)
						text += "; ";
					text += warning;
				}
				return text;
			}
		}

		/// <summary>
		/// Errores internos o devueltos por la AFIP.
		/// </summary>
		public List<string> Errores
		{
			// Returns the live list, so adding to it directly also flips Result to false.
			get { return _Errores; }
		}

		/// <summary>
		/// Informa si ocurreron los errores.
		/// </summary>
		public bool HasErrores
		{
			get { return _Errores.Count > 0; }
		}

		/// <summary>
		/// Devuelve los Errores internos o devueltos por la AFIP.
		/// </summary>
		public string StrErrores
		{
			get
			{
				string text = string.Empty;
				foreach (string error in Errores)
				{
					if (text.Length > 0)
						text += "; ";
					text += error;
				}
				return text;
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public FEResultEnt()
		{
			// All three lists are created in every constructor. The getters and Has* members rely
			// on them never being null.
			_Errores = new List<string>();
			_Info = new List<string>();
			_Warnings = new List<string>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="error">Mensaje de error inicial.</param>
		public FEResultEnt(string error)
		{
			_Errores = new List<string>();
			_Info = new List<string>();
			_Warnings = new List<string>();

			// Starts the result already failed, so Result is false.
			AddError(error);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ex">Información del error generado al momento de generar en <see cref="FEResultEnt"/>.</param>
		public FEResultEnt(System.Exception ex)
		{
			_Errores = new List<string>();
			_Info = new List<string>();
			_Warnings = new List<string>();

			// Throws NullReferenceException if ex is null, because AddError reads ex.Message.
			AddError(ex);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="message">Mensaje.</param>
		/// <param name="ex">Información del error generado al momento de generar en <see cref="FEResultEnt"/>.</param>
		public FEResultEnt(string message, System.Exception ex)
		{
			_Errores = new List<string>();
			_Info = new List<string>();
			_Warnings = new List<string>();

			// Adds two entries to Errores, the message and then the formatted exception.
			AddError(message);
			AddError(ex);
		}

		/// <summary>
		/// Agrega un resultado a este objeto.
		/// </summary>
		/// <param name="result">Resultado <see cref="FEResultEnt"/></param>
		public void AddResult(FEResultEnt result)
		{
			// Throws if result is null. The messages are appended in order, with no check for
			// duplicates.
			foreach (string error in result.Errores)
				_Errores.Add(error);

			foreach (string info in result.Info)
				_Info.Add(info);

			foreach (string warning in result.Warnings)
				_Warnings.Add(warning);

			// Overwrites the stored return object even when the merged result has none, so an
			// earlier setData value is lost.
			_ObjectReturn = result._ObjectReturn;
		}

		/// <summary>
		/// Agrega un mensaje informativo a la lista de "<see cref="FEResultEnt.Info"/>".
		/// </summary>
		/// <param name="message">Mensaje <see cref="FEResultEnt.Info"/></param>
		public string AddInfo(string message)
		{
			_Info.Add(message);
			// Returns the message so the caller can log or throw it in one expression.
			return message;
		}

		/// <summary>
		/// Agrega un mensaje informativo a la lista de "<see cref="FEResultEnt.Warnings"/>".
		/// </summary>
		/// <param name="message">Mensaje <see cref="FEResultEnt.Warnings"/></param>
		public string AddWarning(string message)
		{
			_Warnings.Add(message);
			return message;
		}

		/// <summary>
		/// Agrega un mensaje a la lista de "<see cref="FEResultEnt.Errores"/>".
		/// </summary>
		/// <param name="error">Mensaje de error.</param>
		public string AddError(string error)
		{
			_Errores.Add(error);
			return error;
		}

		/// <summary>
		/// Agrega un mensaje a la lista de "<see cref="FEResultEnt.Errores"/>".
		/// </summary>
		/// <param name="ex">Información del error generado al momento de generar en <see cref="FEResultEnt"/>.</param>
		public string AddError(System.Exception ex)
		{
			// Reads only one level of InnerException; deeper inner exceptions are dropped.
			string error = ex.Message;
			if (ex.InnerException != null)
			{
				error += "; InnerException: " + ex.InnerException.Message;
			}

			// An exception that was never thrown has no stack trace, so this step is skipped for
			// it.
			if (ex.StackTrace != null &&
				ex.StackTrace.Length > 0
			   )
			{
				error += "; StackTrace: " + ex.StackTrace;
			}
			_Errores.Add(error);
			return error;
		}

		/// <summary>
		/// Agrega un mensaje a la lista de "<see cref="FEResultEnt.Errores"/>".
		/// </summary>
		/// <param name="message">Mensaje.</param>
		/// <param name="ex">Información del error generado al momento de generar en <see cref="FEResultEnt"/>.</param>
		public string AddError(string message, System.Exception ex)
		{
			_Errores.Add(message);

			// Adds the message first and then the exception text, so Errores gets two entries; the
			// returned string joins both with "; Exception: ".
			return message + "; Exception: " + this.AddError(ex);
		}

		/// <summary>
		/// Devuelve todos los errores separados por ";".
		/// </summary>
		/// <returns>Una cadena con todos los errores separados por ";".</returns>
		public override string ToString()
		{
			// Gives the same text as StrErrores. Info and warnings are not included.
			string strErrores = string.Empty;
			foreach (string error in Errores)
			{
				if (strErrores.Length > 0)
					strErrores += "; ";
				strErrores += error;
			}
			return strErrores;
		}

		/// <summary>
		/// Método para obtener el objeto de respuesta del método controlador.
		/// </summary>
		public T getData<T>()
		{
			// Throws InvalidCastException when T does not match the stored type. With a value type
			// T and nothing stored, it throws NullReferenceException.
			return (T)_ObjectReturn;
		}

		/// <summary>
		/// Método para establecer el objeto de respuesta del método controlador.
		/// </summary>
		/// <param name="o">Objeto de respuesta del método controlador.</param>
		public void setData<T>(T o)
		{
			// T is only used for inference; the value is stored as object, and value types get
			// boxed.
			_ObjectReturn = o;
		}

		/// <summary>
		/// Indica si el Objeto de Retorno "<see cref="FEResultEnt.getData"/>" está cargado.
		/// </summary>
		public bool ValidObjectReturn
		{
			get
			{
				// True as soon as a non-null value is stored, whatever its type.
				return _ObjectReturn != null;
			}
		}
	}
}
