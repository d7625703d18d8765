/*
 * Reads and writes seller rows through a MarketEntities context: lookup by Guid, listing, create,
 * update, upsert and soft delete. Every operation has two overloads. One opens its own context
 * with an 1800-second command timeout, delegates to the other, and for writes calls SaveChanges
 * before disposing. The other works on the caller's context and only stages changes, so several
 * calls can share one SaveChanges. Writes stamp user and time audit fields, with the time taken
 * from MarketDateTimeDataAccess.GetServerTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
	public class VendedoresDataAccess
	{
		public static Vendedores Find(Guid Guid)
		{
			Vendedores res = null;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				// The context is disposed on return, so the entity comes back untracked; edits to
				// it reach the database only by passing it to Modify, Save or Delete.
				res = Find(db, Guid);
			}
			return res;
		}
		public static Vendedores Find(MarketEntities db, Guid Guid)
		{
			// FirstOrDefault yields null when no row matches; there is no Activo filter, so
			// inactive rows are found too.
			return db.Vendedores.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
			return db.Vendedores.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}
		public static List<Vendedores> ListAll()
		{
			List<Vendedores> res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = ListAll(db);
			}
			return res;
		}
		public static List<Vendedores> ListAll(MarketEntities db)
		{
			// Returns every row, including rows that Delete flagged inactive.
			return db.Vendedores.ToList();
		}
		public static Guid Create(Vendedores Vendedor, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Create(db, Vendedor, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Create(MarketEntities db, Vendedores Vendedor, Guid GuidUsuario)
		{
			// A caller-supplied Guid is kept, and only Guid.Empty is replaced; the returned Guid
			// becomes the row's key once the caller runs SaveChanges.
			if (Vendedor.Guid == Guid.Empty) Vendedor.Guid = Guid.NewGuid();
			Vendedor.Activo = true;
			Vendedor.GuidUsuarioAlta = GuidUsuario;
			Vendedor.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
			Vendedor.GuidUsuarioModif = GuidUsuario;
			// Reusing FechaAlta instead of reading the server time again makes a new row's
			// creation and modification stamps equal.
			Vendedor.FechaModif = Vendedor.FechaAlta;
			db.Vendedores.Add(Vendedor);
			return Vendedor.Guid;
		}
		public static Guid Modify(Vendedores Vendedor, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Modify(db, Vendedor, GuidUsuario);
				db.SaveChanges();
			}
			return Vendedor.Guid;
		}
		public static Guid Modify(MarketEntities db, Vendedores Vendedor, Guid GuidUsuario)
		{
			// Any exception from Attach is discarded, so the method goes on to set the audit
			// fields and mark the entity Modified either way.
			try { db.Vendedores.Attach(Vendedor); }
			catch { }
			Vendedor.GuidUsuarioModif = GuidUsuario;
			Vendedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			// Marking the whole entity Modified makes SaveChanges write every column from this
			// object, so the creation fields and Activo are saved exactly as the caller left them.
			db.Entry(Vendedor).State = System.Data.Entity.EntityState.Modified;
			return Vendedor.Guid;
		}
		public static Guid Save(Vendedores Vendedor, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Save(db, Vendedor, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Save(MarketEntities db, Vendedores Vendedor, Guid GuidUsuario)
		{
			// Upsert keyed on Guid. A new seller with Guid.Empty is normally not found and goes to
			// Create, which assigns its key. A Guid already in the table goes to Modify.
			if (Exists(db, Vendedor.Guid))
				return Modify(db, Vendedor, GuidUsuario);
			else
				return Create(db, Vendedor, GuidUsuario);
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
		public static void Delete(Vendedores Vendedor, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Delete(db, Vendedor, GuidUsuario);
				db.SaveChanges();
			}
		}
		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
		{
			// If no row has this Guid, Find returns null and the first assignment in the entity
			// overload throws NullReferenceException.
			Delete(db, Find(db, Guid), GuidUsuario);
		}
		public static void Delete(MarketEntities db, Vendedores Vendedor, Guid GuidUsuario)
		{
			// Soft delete: the row is kept and flagged inactive, and the modification and removal
			// stamps share one server time.
			Vendedor.Activo = false;
			Vendedor.GuidUsuarioModif = GuidUsuario;
			Vendedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			Vendedor.GuidUsuarioBaja = GuidUsuario;
			Vendedor.FechaBaja = Vendedor.FechaModif; ;
			db.Entry(Vendedor).State = System.Data.Entity.EntityState.Modified;
		}
	}
}
