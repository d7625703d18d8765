namespace DalraRio.Market.Model
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data;
	using System.Data.Entity;
	using DalraRio.Logging;
	using DalraRio.Market.Entities;
	using System.Data.Entity.Core.Objects;

	/// <summary>
	/// Data access for employees' days off, with the same pairing as the employee class:
	/// self-contained overloads open a context with an 1800-second timeout and save it, while
	/// context-taking overloads leave saving to the caller.
	/// </summary>
	public class EntidadesEmpleadosFrancosDataAccess
	{
		#region Find
		public static Entidades_Empleados_Francos Find( Guid Guid )
		{
			Entidades_Empleados_Francos oEntidadesEmpleadosFranco = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleadosFranco = Find( db, Guid );
			}
			return oEntidadesEmpleadosFranco;
		}
		public static Entidades_Empleados_Francos Find( MarketEntities db, Guid Guid )
		{
			return ( from p in db.Entidades_Empleados_Francos
					 where p.Guid.Equals( Guid )
					 select p ).FirstOrDefault();
		}
		#endregion

		#region Exists
		public static bool Exists( Guid Guid )
		{
			bool bExists = false;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				bExists = Exists( db, Guid );
			}
			return bExists;
		}
		/// <summary>
		/// Inactive records count as existing, so Save updates a soft-deleted day off rather than
		/// creating a new one.
		/// </summary>
		public static bool Exists( MarketEntities db, Guid Guid )
		{
			return ( from p in db.Entidades_Empleados_Francos
					 where p.Guid.Equals( Guid )
					 select p ).Count() > 0;
		}
		#endregion

		#region ListAll
		public static List<Entidades_Empleados_Francos> ListAll( Guid GuidEmpleado )
		{
			List<Entidades_Empleados_Francos> oLista;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;

				oLista = ListAll( db, GuidEmpleado );
			}
			return oLista;
		}
		/// <summary>
		/// Returns only the active days off of one employee, in no set order.
		/// </summary>
		public static List<Entidades_Empleados_Francos> ListAll( MarketEntities db, Guid GuidEmpleado )
		{
			return ( from p in db.Entidades_Empleados_Francos
					 where p.GuidEmpleado == GuidEmpleado && p.Activo
					 select p ).ToList();
		}
		#endregion

		#region Create, Modify, Save
		/// <summary>
		/// Créa una instancia de Entidades_Empleados_Francos y persiste
		/// en la base de datos
		/// </summary>
		/// <param name="EntidadesEmpleadosFranco">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Create( Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			Guid guid;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				guid = Create( db, EntidadesEmpleadosFranco, GuidUsuario );
				db.SaveChanges();
			}
			return guid;
		}
		/// <summary>
		/// The record is added but not saved. A preset Guid is kept, and FechaModif matches
		/// FechaAlta at creation.
		/// </summary>
		public static Guid Create( MarketEntities db, Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			if ( EntidadesEmpleadosFranco.Guid == Guid.Empty )
				EntidadesEmpleadosFranco.Guid = Guid.NewGuid();
			EntidadesEmpleadosFranco.Activo = true;
			EntidadesEmpleadosFranco.GuidUsuarioAlta = GuidUsuario;
			EntidadesEmpleadosFranco.FechaAlta = MarketDateTimeDataAccess.GetServerTime( db );
			EntidadesEmpleadosFranco.GuidUsuarioModif = GuidUsuario;
			EntidadesEmpleadosFranco.FechaModif = EntidadesEmpleadosFranco.FechaAlta;

			db.Entidades_Empleados_Francos.Add( EntidadesEmpleadosFranco );
			return EntidadesEmpleadosFranco.Guid;
		}

		/// <summary>
		/// Actualiza un registro por su Primary Key
		/// </summary>
		/// <param name="EntidadesEmpleadosFranco">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Modify( Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Modify( db, EntidadesEmpleadosFranco, GuidUsuario );
				db.SaveChanges();
			}
			return EntidadesEmpleadosFranco.Guid;
		}
		/// <summary>
		/// A failed Attach, for example on an already tracked key, is ignored. Unlike employees,
		/// days off carry no FechaEnviado, so nothing is flagged for sending here.
		/// </summary>
		public static Guid Modify( MarketEntities db, Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			try
			{
				db.Entidades_Empleados_Francos.Attach( EntidadesEmpleadosFranco );
			}
			catch
			{
			}
			EntidadesEmpleadosFranco.GuidUsuarioModif = GuidUsuario;
			EntidadesEmpleadosFranco.FechaModif = MarketDateTimeDataAccess.GetServerTime( db );

			// Every column is written on save, so FechaAlta and GuidUsuarioAlta must still be set
			// on the instance passed in.
			db.Entry( EntidadesEmpleadosFranco ).State = EntityState.Modified;
			return EntidadesEmpleadosFranco.Guid;
		}

		/// <summary>
		/// Si no existe lo crea al registro, sino lo actualiza
		/// </summary>
		/// <param name="EntidadesEmpleadosFranco">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Save( Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			Guid guid;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				guid = Save( db, EntidadesEmpleadosFranco, GuidUsuario );
				db.SaveChanges();
			}
			return guid;
		}
		/// <summary>
		/// Chooses create or update by Guid only. An empty Guid always leads to Create.
		/// </summary>
		public static Guid Save( MarketEntities db, Entidades_Empleados_Francos EntidadesEmpleadosFranco, Guid GuidUsuario )
		{
			if ( Exists( db, EntidadesEmpleadosFranco.Guid ) )
				return Modify( db, EntidadesEmpleadosFranco, GuidUsuario );
			else
				return Create( db, EntidadesEmpleadosFranco, GuidUsuario );
		}

		#endregion

		#region Delete

		/// <summary>
		/// Eliminacion logica de un registro por su Guid, escribe
		/// en la pista de auditoria y persiste en la base de datos
		/// </summary>
		/// <param name="Guid">Primary Key del registro</param>
		public static void Delete( Guid Guid, Guid GuidUsuario )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Delete( db, Guid, GuidUsuario );
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Eliminacion logica de un registro, escribe
		/// en la pista de auditoria y persiste en la base de datos
		/// </summary>
		/// <param name="Entidades_Empleados_Franco">Registro</param>
		public static void Delete( Entidades_Empleados_Francos Entidades_Empleados_Franco, Guid GuidUsuario )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Delete( db, Entidades_Empleados_Franco, GuidUsuario );
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Eliminacion logica de un registro por su Guid, escribe
		/// en la pista de auditoria y persiste en la base de datos
		/// </summary>
		/// <param name="db">Contexto de la base de datos</param>
		/// <param name="Guid">Primary Key del registro</param>
		public static void Delete( MarketEntities db, Guid Guid, Guid GuidUsuario )
		{
			Delete( db, Find( db, Guid ), GuidUsuario );
		}

		/// <summary>
		/// Eliminacion logica de un registro, escribe
		/// en la pista de auditoria y persiste en la base de datos
		/// </summary>
		/// <param name="db">Contexto de la base de datos</param>
		/// <param name="Entidades_Empleados_Franco">Registro</param>
		public static void Delete( MarketEntities db, Entidades_Empleados_Francos Entidades_Empleados_Franco, Guid GuidUsuario )
		{
			Entidades_Empleados_Franco.Activo = false;
			Entidades_Empleados_Franco.GuidUsuarioModif = GuidUsuario;
			Entidades_Empleados_Franco.FechaModif = MarketDateTimeDataAccess.GetServerTime( db );
			Entidades_Empleados_Franco.GuidUsuarioBaja = GuidUsuario;
			Entidades_Empleados_Franco.FechaBaja = Entidades_Empleados_Franco.FechaModif;

			db.Entry( Entidades_Empleados_Franco ).State = EntityState.Modified;
		}

		#endregion

	}
}
