/*
 * Provides CRUD access to Comprobantes_Cierres_Detalle rows, which are linked to a grouping record
 * through GuidComprobCierreAgrupa. Writes stamp audit fields with the user and a time from
 * MarketDateTimeDataAccess.GetServerTime. Delete sets Activo to false instead of removing the row.
 * The overloads without db open their own context with a 1800-second timeout and call SaveChanges.
 * The db overloads only stage changes for the caller to save. ListAll returns only the active
 * details of one grouping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DalraRio.Market.Model {
	public class ComprobantesCierresDetalleDataAccess {
		public static Comprobantes_Cierres_Detalle Find(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Find(db, Guid);
			}
		}

		public static Comprobantes_Cierres_Detalle Find(MarketEntities db, Guid Guid) {
			// FirstOrDefault yields null when no detail has this Guid. Soft-deleted rows are still
			// found.
			return db.Comprobantes_Cierres_Detalle.FirstOrDefault(p => p.Guid.Equals(Guid));
		}

		public static bool Exists(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Exists(db, Guid);
			}
		}

		public static bool Exists(MarketEntities db, Guid Guid) {
			// The COUNT runs in the database. Inactive rows also count as existing, so Save sends
			// them to Modify.
			return db.Comprobantes_Cierres_Detalle.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}

		public static List<Comprobantes_Cierres_Detalle> ListAll(Guid GuidComprobCierreAgrup) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return ListAll(db, GuidComprobCierreAgrup);
			}
		}

		public static List<Comprobantes_Cierres_Detalle> ListAll(MarketEntities db, Guid GuidComprobCierreAgrup) {
			// Both conditions must hold. A detail soft-deleted through Delete drops out, and a
			// grouping with no active details gives an empty list, not null.
			return db.Comprobantes_Cierres_Detalle.Where(p => p.Activo && p.GuidComprobCierreAgrupa == GuidComprobCierreAgrup).ToList();
		}

		public static Guid Create(Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Create(db, ComprobantesCierresDetalle, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Create(MarketEntities db, Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			// Only Guid.Empty is replaced, so a caller-supplied Guid is kept.
			if (ComprobantesCierresDetalle.Guid.Equals(Guid.Empty)) ComprobantesCierresDetalle.Guid = Guid.NewGuid();
			ComprobantesCierresDetalle.Activo = true;
			ComprobantesCierresDetalle.GuidUsuarioAlta = GuidUsuario;
			// One server-time call feeds both FechaAlta and FechaModif, so the two are equal on a
			// new row.
			ComprobantesCierresDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
			ComprobantesCierresDetalle.GuidUsuarioModif = GuidUsuario;
			ComprobantesCierresDetalle.FechaModif = ComprobantesCierresDetalle.FechaAlta;
			db.Comprobantes_Cierres_Detalle.Add(ComprobantesCierresDetalle);

			return ComprobantesCierresDetalle.Guid;
		}

		public static Guid Modify(Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Modify(db, ComprobantesCierresDetalle, GuidUsuario);
				db.SaveChanges();
			}

			return ComprobantesCierresDetalle.Guid;
		}

		public static Guid Modify(MarketEntities db, Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			// Any Attach exception is swallowed so that the stamping and state change below still
			// run.
			try { db.Comprobantes_Cierres_Detalle.Attach(ComprobantesCierresDetalle); }
			catch { }
			// Only the Modif fields are refreshed. Setting State to Modified writes every
			// property, so the caller's object must keep the original Alta values and Activo.
			ComprobantesCierresDetalle.GuidUsuarioModif = GuidUsuario;
			ComprobantesCierresDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			db.Entry(ComprobantesCierresDetalle).State = EntityState.Modified;

			return ComprobantesCierresDetalle.Guid;
		}

		public static Guid Save(Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Save(db, ComprobantesCierresDetalle, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Save(MarketEntities db, Comprobantes_Cierres_Detalle ComprobantesCierresDetalle, Guid GuidUsuario) {
			// An unsaved detail with Guid.Empty normally matches nothing, goes to Create, and gets
			// its Guid there.
			if (Exists(db, ComprobantesCierresDetalle.Guid))
				return Modify(db, ComprobantesCierresDetalle, GuidUsuario);
			else
				return Create(db, ComprobantesCierresDetalle, GuidUsuario);
		}

		public static void Delete(Guid Guid, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Guid, GuidUsuario);
				// The staged soft delete is written only by this SaveChanges.
				db.SaveChanges();
			}
		}

		public static void Delete(Comprobantes_Cierres_Detalle Comprobantes_Cierres_Detalle, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Comprobantes_Cierres_Detalle, GuidUsuario);
				db.SaveChanges();
			}
		}

		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario) {
			// Find returns null for an unknown Guid, and the overload below then throws a
			// NullReferenceException.
			Delete(db, Find(db, Guid), GuidUsuario);
		}

		public static void Delete(MarketEntities db, Comprobantes_Cierres_Detalle Comprobantes_Cierres_Detalle, Guid GuidUsuario) {
			// A soft delete sets Activo to false and stamps Modif and Baja with one server time,
			// so FechaBaja equals FechaModif.
			Comprobantes_Cierres_Detalle.Activo = false;
			Comprobantes_Cierres_Detalle.GuidUsuarioModif = GuidUsuario;
			Comprobantes_Cierres_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			Comprobantes_Cierres_Detalle.GuidUsuarioBaja = GuidUsuario;
			Comprobantes_Cierres_Detalle.FechaBaja = Comprobantes_Cierres_Detalle.FechaModif;
			db.Entry(Comprobantes_Cierres_Detalle).State = EntityState.Modified;
		}
	}
}
