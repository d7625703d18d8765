/*
 * Provides CRUD access to Comprobantes_Cierres_Agrupa rows with audit stamping and soft deletion.
 * Every write records the acting user and a time from MarketDateTimeDataAccess.GetServerTime in
 * the Alta, Modif or Baja fields. Each method has an overload that opens its own context with a
 * 1800-second timeout and calls SaveChanges, and one that takes a db and only stages changes. Save
 * checks Exists on the Guid and then goes to Modify or Create. Delete goes through Find when given
 * a Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DalraRio.Market.Model {
	public class ComprobantesCierresAgrupaDataAccess {
		public static Comprobantes_Cierres_Agrupa Find(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Find(db, Guid);
			}
		}

		public static Comprobantes_Cierres_Agrupa Find(MarketEntities db, Guid Guid) {
			return db.Comprobantes_Cierres_Agrupa.FirstOrDefault(p => p.Guid.Equals(Guid));
		}

		public static bool Exists(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Exists(db, Guid);
			}
		}

		public static bool Exists(MarketEntities db, Guid Guid) {
			// Matches are counted in the database. Any count above zero gives true.
			return db.Comprobantes_Cierres_Agrupa.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}

		public static List<Comprobantes_Cierres_Agrupa> ListAll() {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return ListAll(db);
			}
		}

		public static List<Comprobantes_Cierres_Agrupa> ListAll(MarketEntities db) {
			// No Activo filter is applied, so soft-deleted rows are included.
			return db.Comprobantes_Cierres_Agrupa.ToList();
		}

		public static Guid Create(Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Create(db, ComprobantesCierresAgrupa, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Create(MarketEntities db, Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			// A caller-supplied Guid is kept, and only Guid.Empty gets a fresh one.
			if (ComprobantesCierresAgrupa.Guid.Equals(Guid.Empty)) ComprobantesCierresAgrupa.Guid = Guid.NewGuid();
			// Activo is forced to true regardless of what the caller set.
			ComprobantesCierresAgrupa.Activo = true;
			ComprobantesCierresAgrupa.GuidUsuarioAlta = GuidUsuario;
			// There is only one server-time call here. The next lines copy it, so FechaAlta and
			// FechaModif are equal on a new row, and both user fields hold GuidUsuario.
			ComprobantesCierresAgrupa.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
			ComprobantesCierresAgrupa.GuidUsuarioModif = GuidUsuario;
			ComprobantesCierresAgrupa.FechaModif = ComprobantesCierresAgrupa.FechaAlta;
			db.Comprobantes_Cierres_Agrupa.Add(ComprobantesCierresAgrupa);

			return ComprobantesCierresAgrupa.Guid;
		}

		public static Guid Modify(Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Modify(db, ComprobantesCierresAgrupa, GuidUsuario);
				db.SaveChanges();
			}

			return ComprobantesCierresAgrupa.Guid;
		}

		public static Guid Modify(MarketEntities db, Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			// Any Attach exception is ignored so that the stamping and state change still run.
			try { db.Comprobantes_Cierres_Agrupa.Attach(ComprobantesCierresAgrupa); }
			catch { }
			// Only the Modif fields are stamped. Marking the entity Modified writes every
			// property, so the caller's object must still carry the original Alta values or they
			// are overwritten.
			ComprobantesCierresAgrupa.GuidUsuarioModif = GuidUsuario;
			ComprobantesCierresAgrupa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			db.Entry(ComprobantesCierresAgrupa).State = EntityState.Modified;

			return ComprobantesCierresAgrupa.Guid;
		}

		public static Guid Save(Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Save(db, ComprobantesCierresAgrupa, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Save(MarketEntities db, Comprobantes_Cierres_Agrupa ComprobantesCierresAgrupa, Guid GuidUsuario) {
			// An entity with Guid.Empty normally finds no row, goes to Create, and receives a new
			// Guid there.
			if (Exists(db, ComprobantesCierresAgrupa.Guid))
				return Modify(db, ComprobantesCierresAgrupa, GuidUsuario);
			else
				return Create(db, ComprobantesCierresAgrupa, GuidUsuario);
		}

		public static void Delete(Guid Guid, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Guid, GuidUsuario);
				// Delete only marks the entity, so this save is what writes the soft delete.
				db.SaveChanges();
			}
		}

		public static void Delete(Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Comprobantes_Cierres_Agrupa, GuidUsuario);
				db.SaveChanges();
			}
		}

		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario) {
			// When no row matches, Find returns null and the next overload throws a
			// NullReferenceException.
			Delete(db, Find(db, Guid), GuidUsuario);
		}

		public static void Delete(MarketEntities db, Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa, Guid GuidUsuario) {
			// The row is kept. Activo turns false, and the Modif and Baja fields get the same user
			// and a single server time, so FechaBaja equals FechaModif.
			Comprobantes_Cierres_Agrupa.Activo = false;
			Comprobantes_Cierres_Agrupa.GuidUsuarioModif = GuidUsuario;
			Comprobantes_Cierres_Agrupa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			Comprobantes_Cierres_Agrupa.GuidUsuarioBaja = GuidUsuario;
			Comprobantes_Cierres_Agrupa.FechaBaja = Comprobantes_Cierres_Agrupa.FechaModif;
			db.Entry(Comprobantes_Cierres_Agrupa).State = EntityState.Modified;
		}
	}
}
