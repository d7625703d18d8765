/*
 * Reads and writes employee records through the Entity Framework context MarketEntities. Almost
 * every operation comes as a pair of overloads. One opens its own context with a 1800-second
 * command timeout, calls its partner and, for writes, calls SaveChanges before the context is
 * disposed. The other takes the caller's context and only queries or stages changes, so several
 * calls can share one context and be committed by a single SaveChanges. Deletes are logical: they
 * clear Activo and stamp audit fields. Modify and Delete clear FechaEnviado, Enviado sets it, and
 * ListAllEnt can filter on it to find records still pending shipment.
 */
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

	public class EntidadesEmpleadosDataAccess
	{
		#region Find
		public static Entidades_Empleados Find( Guid Guid )
		{
			Entidades_Empleados oEntidadesEmpleado = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				// Entity Framework reads CommandTimeout in seconds, so 1800 allows each command up
				// to 30 minutes.
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleado = Find( db, Guid );
			}
			return oEntidadesEmpleado;
		}
		/// <summary>
		/// Gives null when no row has this Guid, because the query ends in FirstOrDefault.
		/// </summary>
		public static Entidades_Empleados Find( MarketEntities db, Guid Guid )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Guid.Equals( Guid )
					 select p ).FirstOrDefault();
		}

		public static Entidades_Empleados Find( Int32 Codigo )
		{
			Entidades_Empleados oEntidadesEmpleado = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleado = Find( db, Codigo );
			}
			return oEntidadesEmpleado;
		}
		/// <summary>
		/// There is no OrderBy, so if several rows share a Codigo, which one comes back is not
		/// defined.
		/// </summary>
		public static Entidades_Empleados Find( MarketEntities db, Int32 Codigo )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Codigo == Codigo
					 select p ).FirstOrDefault();
		}

		public static Entidades_Empleados Find( string Patron )
		{
			Entidades_Empleados oEntidadesEmpleado = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleado = Find( db, Patron );
			}
			return oEntidadesEmpleado;
		}
		/// <summary>
		/// LINQ to Entities turns Contains into a substring match, so the pattern may occur
		/// anywhere in Apellido or in Nombres. Only the first unordered match is returned, even
		/// when several employees match.
		/// </summary>
		public static Entidades_Empleados Find( MarketEntities db, string Patron )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Apellido.Contains( Patron ) || p.Nombres.Contains( Patron )
					 select p ).FirstOrDefault();
		}

		public static Entidades_Empleados FindByUser( Guid GuidUsuario )
		{
			Entidades_Empleados oEntidadesEmpleado = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleado = FindByUser( db, GuidUsuario );
			}
			return oEntidadesEmpleado;
		}
		/// <summary>
		/// Finds the employee linked to a security user by GuidUsuario, or null if there is none.
		/// </summary>
		public static Entidades_Empleados FindByUser( MarketEntities db, Guid GuidUsuario )
		{
			return ( from p in db.Entidades_Empleados
					 where p.GuidUsuario == GuidUsuario
					 select p ).FirstOrDefault();
		}

		public static EntidadesEmpleadoEnt FindEnt( Guid Guid )
		{
			EntidadesEmpleadoEnt oEntidadesEmpleado = null;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				oEntidadesEmpleado = FindEnt( db, Guid );
			}
			return oEntidadesEmpleado;
		}
		/// <summary>
		/// The inner join to Seguridad_Usuarios means an employee with no matching user yields
		/// null. The sector uses a left join through the group join and DefaultIfEmpty, so a
		/// missing sector leaves CodSector and DescSector null instead of dropping the row.
		/// </summary>
		public static EntidadesEmpleadoEnt FindEnt( MarketEntities db, Guid Guid )
		{
			return (from e in db.Entidades_Empleados
					join u in db.Seguridad_Usuarios on e.GuidUsuario equals u.Guid
					where e.Guid == Guid
					join s in db.Entidades_Empleados_Sectores on e.GuidoSector equals s.Guid into esj
					from s in esj.DefaultIfEmpty()
					select new EntidadesEmpleadoEnt()
					{
						Guid = e.Guid,
						GuidEmpresa = e.GuidEmpresa,
						Codigo = e.Codigo,
						Apellido = e.Apellido,
						Nombres = e.Nombres,
						NroDocumento = e.NroDocumento,
						NroImpositivo = e.NroImpositivo,
						GuidDireccion = e.GuidDireccion,
						GuidHorario = e.GuidHorario,
						GuidUsuario = e.GuidUsuario,
						GuidSector = e.GuidoSector,
						Observaciones = e.Observaciones,
						FechaIngreso = (DateTime)e.FechaIngreso,
						Secuencia = e.Secuencia,
						Activo = e.Activo,
						UserName = u.UserName,
						UserToken = u.Password,
						CodSector = (decimal?)s.Codigo,
						DescSector = s.Descripcion,
					}).FirstOrDefault();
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
		/// The Count() &gt; 0 test is true when at least one row has the Guid.
		/// </summary>
		public static bool Exists( MarketEntities db, Guid Guid )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Guid.Equals( Guid )
					 select p ).Count() > 0;
		}

		public static bool Exists( Int32 Codigo )
		{
			bool bExists = false;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				bExists = Exists( db, Codigo );
			}
			return bExists;
		}
		public static bool Exists( MarketEntities db, Int32 Codigo )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Codigo == Codigo
					 select p ).Count() > 0;
		}
		#endregion

		#region ListAll
		public static List<Entidades_Empleados> ListAll( Guid GuidEmpresa )
		{
			List<Entidades_Empleados> oLista;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;

				oLista = ListAll( db, GuidEmpresa );
			}
			return oLista;
		}
		/// <summary>
		/// Returns only active employees of the company, so rows removed by the logical Delete are
		/// left out.
		/// </summary>
		public static List<Entidades_Empleados> ListAll( MarketEntities db, Guid GuidEmpresa )
		{
			return ( from p in db.Entidades_Empleados
					 where p.Activo &&
						   p.GuidEmpresa == GuidEmpresa
					 select p ).ToList();
		}


		/// <summary>
		/// List Entidades Empleados
		/// </summary>
		/// <param name="GuidEmpresa">GUID Empresa</param>
		/// <param name="bShippingPending">Lista empleados con cambios pendientes de envio</param>
		/// <returns>Lista de Entidades Empleados</returns>
		public static List<EntidadesEmpleadoEnt> ListAllEnt( Guid GuidEmpresa, bool bShippingPending = false )
		{
			List<EntidadesEmpleadoEnt> oLista;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;

				oLista = ListAllEnt( db, GuidEmpresa, bShippingPending );
			}
			return oLista;
		}
		/// <summary>
		/// Builds the same joined shape as FindEnt for every employee of the company, and does not
		/// filter on Activo. With bShippingPending false, every employee with a matching user is
		/// returned. With it true, a row is kept only when the employee or its user has a null
		/// FechaEnviado. For example, an employee sent earlier whose user was later changed and not
		/// yet sent still appears. Secuencia is not filled here, unlike in FindEnt.
		/// </summary>
		public static List<EntidadesEmpleadoEnt> ListAllEnt( MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false )
		{
			return ( from e in db.Entidades_Empleados
					 join u in db.Seguridad_Usuarios on e.GuidUsuario equals u.Guid
					 where e.GuidEmpresa == GuidEmpresa &&
						   (!bShippingPending ||
						   (e.FechaEnviado == null || u.FechaEnviado == null))
					 join s in db.Entidades_Empleados_Sectores on e.GuidoSector equals s.Guid into esj
					 from s in esj.DefaultIfEmpty()
					 select new EntidadesEmpleadoEnt()
					 {
						 Guid = e.Guid,
						 GuidEmpresa = e.GuidEmpresa,
						 Codigo = e.Codigo,
						 Apellido = e.Apellido,
						 Nombres = e.Nombres,
						 NroDocumento = e.NroDocumento,
						 NroImpositivo = e.NroImpositivo,
						 GuidDireccion = e.GuidDireccion,
						 GuidHorario = e.GuidHorario,
						 GuidUsuario = e.GuidUsuario,
						 GuidSector = e.GuidoSector,
						 Observaciones = e.Observaciones,
						 FechaIngreso = (DateTime)e.FechaIngreso,
						 Activo = e.Activo,
						 UserName = u.UserName,
						 UserToken = u.Password,
						 CodSector = (decimal?)s.Codigo,
						 DescSector = s.Descripcion,
					 }).ToList();
		}
		#endregion

		#region Create, Modify, Save
		/// <summary>
		/// Créa una instancia de Entidades_Empleados y persiste
		/// en la base de datos
		/// </summary>
		/// <param name="EntidadesEmpleado">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Create( Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			Guid guid;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				guid = Create( db, EntidadesEmpleado, GuidUsuario );
				// The context overload only adds the entity, so nothing reaches the database until
				// this SaveChanges.
				db.SaveChanges();
			}
			return guid;
		}
		/// <summary>
		/// Keeps a Guid the caller already set and only generates one when it is empty. Activo is
		/// always forced to true. Creation and last modification get the same user, and FechaModif
		/// copies FechaAlta so both hold the same instant.
		/// </summary>
		public static Guid Create( MarketEntities db, Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			if ( EntidadesEmpleado.Guid == Guid.Empty )
				EntidadesEmpleado.Guid = Guid.NewGuid();
			EntidadesEmpleado.Activo = true;
			EntidadesEmpleado.GuidUsuarioAlta = GuidUsuario;
			EntidadesEmpleado.FechaAlta = MarketDateTimeDataAccess.GetServerTime( db );
			EntidadesEmpleado.GuidUsuarioModif = GuidUsuario;
			EntidadesEmpleado.FechaModif = EntidadesEmpleado.FechaAlta;

			// Add only stages an insert in the context. The returned Guid is known before any save
			// because it is assigned on the client.
			db.Entidades_Empleados.Add( EntidadesEmpleado );
			return EntidadesEmpleado.Guid;
		}

		/// <summary>
		/// Actualiza un registro por su Primary Key
		/// </summary>
		/// <param name="EntidadesEmpleado">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Modify( Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Modify( db, EntidadesEmpleado, GuidUsuario );
				db.SaveChanges();
			}
			return EntidadesEmpleado.Guid;
		}
		/// <summary>
		/// Works on a detached object as well as one already tracked by this context, and returns
		/// its Guid.
		/// </summary>
		public static Guid Modify( MarketEntities db, Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			try
			{
				// Any exception from Attach, for instance when this context already tracks an
				// entity with the same key, is swallowed, and the method goes on with the passed
				// object.
				db.Entidades_Empleados.Attach( EntidadesEmpleado );
			}
			catch
			{
			}
			EntidadesEmpleado.GuidUsuarioModif = GuidUsuario;
			EntidadesEmpleado.FechaModif = MarketDateTimeDataAccess.GetServerTime( db );
			// Clearing FechaEnviado makes the record show up again in ListAllEnt with
			// bShippingPending until Enviado is called.
			EntidadesEmpleado.FechaEnviado = null;

			// Marking the whole entry Modified makes SaveChanges update every mapped column from
			// the passed object, not only the fields stamped above.
			db.Entry( EntidadesEmpleado ).State = EntityState.Modified;
			return EntidadesEmpleado.Guid;
		}

		/// <summary>
		/// Si no existe lo crea al registro, sino lo actualiza
		/// </summary>
		/// <param name="EntidadesEmpleado">Registro</param>
		/// <returns>Guid</returns>
		public static Guid Save( Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			Guid guid;
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				guid = Save( db, EntidadesEmpleado, GuidUsuario );
				db.SaveChanges();
			}
			return guid;
		}
		/// <summary>
		/// Chooses between Modify and Create with a query by Guid in the same context. The caller's
		/// values are written in both cases, and the record's Guid is returned.
		/// </summary>
		public static Guid Save( MarketEntities db, Entidades_Empleados EntidadesEmpleado, Guid GuidUsuario )
		{
			if ( Exists( db, EntidadesEmpleado.Guid ) )
				return Modify( db, EntidadesEmpleado, GuidUsuario );
			else
				return Create( db, EntidadesEmpleado, GuidUsuario );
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
		/// <param name="Entidades_Empleado">Registro</param>
		public static void Delete( Entidades_Empleados Entidades_Empleado, Guid GuidUsuario )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Delete( db, Entidades_Empleado, GuidUsuario );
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
			// Loads the record with Find in the same context so the logical delete below works on
			// a tracked instance.
			Delete( db, Find( db, Guid ), GuidUsuario );
		}

		/// <summary>
		/// Eliminacion logica de un registro, escribe
		/// en la pista de auditoria y persiste en la base de datos
		/// </summary>
		/// <param name="db">Contexto de la base de datos</param>
		/// <param name="Entidades_Empleado">Registro</param>
		public static void Delete( MarketEntities db, Entidades_Empleados Entidades_Empleado, Guid GuidUsuario )
		{
			Entidades_Empleado.Activo = false;
			Entidades_Empleado.GuidUsuarioModif = GuidUsuario;
			Entidades_Empleado.FechaModif = MarketDateTimeDataAccess.GetServerTime( db );
			Entidades_Empleado.GuidUsuarioBaja = GuidUsuario;
			Entidades_Empleado.FechaBaja = Entidades_Empleado.FechaModif;
			Entidades_Empleado.FechaEnviado = null;

			// Setting the state through Entry also attaches an object this context does not yet
			// track.
			db.Entry( Entidades_Empleado ).State = EntityState.Modified;
		}

		#endregion

		/// <summary>
		/// Loads the record by Guid in a fresh context, marks it as sent and saves at once.
		/// </summary>
		public static void Enviado( Guid Guid )
		{
			using ( MarketEntities db = new MarketEntities() )
			{
				db.Database.CommandTimeout = 1800;
				Enviado( db, Find( db, Guid ) );
				db.SaveChanges();
			}
		}
		/// <summary>
		/// Stamps FechaEnviado with the time from GetServerTime. This removes the record from the
		/// pending set of ListAllEnt until a later Modify or Delete clears the field again.
		/// </summary>
		public static void Enviado( MarketEntities db, Entidades_Empleados Entidades_Empleado )
		{
			try
			{
				// As in Modify, a failing Attach is ignored, and the state change below marks the
				// entity Modified either way.
				db.Entidades_Empleados.Attach( Entidades_Empleado );
			}
			catch
			{
			}
			Entidades_Empleado.FechaEnviado = MarketDateTimeDataAccess.GetServerTime( db );
			db.Entry( Entidades_Empleado ).State = EntityState.Modified;
		}
	}
}
