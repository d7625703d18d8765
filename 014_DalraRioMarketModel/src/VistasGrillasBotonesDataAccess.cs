/*
 * Persists button rows attached to a view grid (GuidVistaGrilla, IdBoton) through MarketEntities.
 * Each operation pairs a self-contained overload with one that takes a caller's context. The
 * self-contained overload opens a context with an 1800-second command timeout and calls
 * SaveChanges after writes. The caller-context overload stages changes only, letting the caller
 * commit several together. Create, Modify and Delete fill user and server-time audit fields, and
 * Delete is a soft delete. Copy duplicates a row's values so they can be saved as another row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
	public class VistasGrillasBotonesDataAccess
	{
		public static Vistas_Grillas_Botones Find(Guid Guid)
		{
			Vistas_Grillas_Botones res = null;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				// The context ends with the using block, so the returned row is detached from any
				// context.
				res = Find(db, Guid);
			}
			return res;
		}
		public static Vistas_Grillas_Botones Find(MarketEntities db, Guid Guid)
		{
			// No row with the Guid gives null; rows flagged inactive are still returned.
			return db.Vistas_Grillas_Botones.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
		}
		public static bool Exists(Guid Guid)
		{
			bool res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Exists(db, Guid);
			}
			return res;
		}
		public static bool Exists(MarketEntities db, Guid Guid)
		{
			return db.Vistas_Grillas_Botones.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}
		public static List<Vistas_Grillas_Botones> ListAll(Guid guidGrilla)
		{
			List<Vistas_Grillas_Botones> res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = ListAll(db, guidGrilla);
			}
			return res;
		}
		public static List<Vistas_Grillas_Botones> ListAll(MarketEntities db, Guid guidGrilla)
		{
			// The guidGrilla argument is compared with GuidVistaGrilla. Inactive buttons are not
			// excluded, and a grid with no buttons yields an empty list.
			return db.Vistas_Grillas_Botones.Where(p => p.GuidVistaGrilla == guidGrilla).ToList();
		}
		public static Guid Create(Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Create(db, VistasGrillasBoton, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Create(MarketEntities db, Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			// Only an empty Guid is replaced, so callers may choose the key; the row is inserted
			// on the caller's next SaveChanges.
			if (VistasGrillasBoton.Guid == Guid.Empty) VistasGrillasBoton.Guid = Guid.NewGuid();
			VistasGrillasBoton.Activo = true;
			VistasGrillasBoton.GuidUsuarioAlta = GuidUsuario;
			VistasGrillasBoton.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
			VistasGrillasBoton.GuidUsuarioModif = GuidUsuario;
			// Both stamps come from one server-time read, so a new button's FechaModif equals its
			// FechaAlta.
			VistasGrillasBoton.FechaModif = VistasGrillasBoton.FechaAlta;
			db.Vistas_Grillas_Botones.Add(VistasGrillasBoton);
			return VistasGrillasBoton.Guid;
		}
		public static Guid Modify(Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Modify(db, VistasGrillasBoton, GuidUsuario);
				db.SaveChanges();
			}
			return VistasGrillasBoton.Guid;
		}
		public static Guid Modify(MarketEntities db, Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			// Any Attach failure is ignored, and the entity state is set on the following lines
			// regardless.
			try { db.Vistas_Grillas_Botones.Attach(VistasGrillasBoton); }
			catch { }
			VistasGrillasBoton.GuidUsuarioModif = GuidUsuario;
			VistasGrillasBoton.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			// With the whole entity Modified, SaveChanges writes all of its columns, so creation
			// data and Activo must already be correct on the passed object.
			db.Entry(VistasGrillasBoton).State = System.Data.Entity.EntityState.Modified;
			return VistasGrillasBoton.Guid;
		}
		public static Guid Save(Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Save(db, VistasGrillasBoton, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Save(MarketEntities db, Vistas_Grillas_Botones VistasGrillasBoton, Guid GuidUsuario)
		{
			// An existing Guid is routed to Modify; otherwise Create runs, which for a Guid.Empty
			// button also assigns the key.
			if (Exists(db, VistasGrillasBoton.Guid))
				return Modify(db, VistasGrillasBoton, GuidUsuario);
			else
				return Create(db, VistasGrillasBoton, GuidUsuario);
		}
		public static void Delete(Guid Guid, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Delete(db, Guid, GuidUsuario);
				db.SaveChanges();
			}
		}
		public static void Delete(Vistas_Grillas_Botones Vistas_Grillas_Boton, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Delete(db, Vistas_Grillas_Boton, GuidUsuario);
				db.SaveChanges();
			}
		}
		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
		{
			// Find returns null for an unknown Guid, and the entity overload then throws
			// NullReferenceException.
			Delete(db, Find(db, Guid), GuidUsuario);
		}
		public static void Delete(MarketEntities db, Vistas_Grillas_Botones Vistas_Grillas_Boton, Guid GuidUsuario)
		{
			// Removal only clears Activo and records who removed the row and when; the
			// modification and removal times are identical.
			Vistas_Grillas_Boton.Activo = false;
			Vistas_Grillas_Boton.GuidUsuarioModif = GuidUsuario;
			Vistas_Grillas_Boton.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			Vistas_Grillas_Boton.GuidUsuarioBaja = GuidUsuario;
			Vistas_Grillas_Boton.FechaBaja = Vistas_Grillas_Boton.FechaModif;
			db.Entry(Vistas_Grillas_Boton).State = System.Data.Entity.EntityState.Modified;
		}

		public static Vistas_Grillas_Botones Copy(Vistas_Grillas_Botones item)
		{
			// The Guid is left out of the copy, so saving it as a new row depends on Create giving
			// it a key when it is Guid.Empty.
			Vistas_Grillas_Botones res = new Vistas_Grillas_Botones();
			res.GuidVistaGrilla = item.GuidVistaGrilla;
			res.IdBoton = item.IdBoton;
			// Audit fields are copied too. Create replaces the Alta and Modif pairs and Activo but
			// leaves FechaBaja, GuidUsuarioBaja, FechaEnvio and Secuencia as copied.
			res.FechaAlta = item.FechaAlta;
			res.GuidUsuarioAlta = item.GuidUsuarioAlta;
			res.FechaBaja = item.FechaBaja;
			res.GuidUsuarioBaja = item.GuidUsuarioBaja;
			res.FechaModif = item.FechaModif;
			res.GuidUsuarioModif = item.GuidUsuarioModif;
			res.FechaEnvio = item.FechaEnvio;
			res.Activo = item.Activo;
			res.Secuencia = item.Secuencia;
			return res;
		}
	}
}
