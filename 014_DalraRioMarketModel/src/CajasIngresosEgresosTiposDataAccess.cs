/*
 * Static Entity Framework helpers read and write Cajas_Ingresos_Egresos_Tipos rows in
 * MarketEntities. Each operation comes as a pair. One overload opens its own context with a
 * 1800-second command timeout, calls the overload that takes a db, and for writes calls
 * SaveChanges. The db overload only stages changes, so a caller can run several operations in one
 * context and save once. Save chooses Modify or Create through Exists, and Delete keeps the row
 * but clears Activo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DalraRio.Market.Model {
	public class CajasIngresosEgresosTiposDataAccess {
		public static Cajas_Ingresos_Egresos_Tipos Find(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				// CommandTimeout is in seconds, so 1800 allows each query up to 30 minutes.
				db.Database.CommandTimeout = 1800;
				return Find(db, Guid);
			}
		}

		public static Cajas_Ingresos_Egresos_Tipos Find(MarketEntities db, Guid Guid) {
			// FirstOrDefault returns null when no row has this Guid.
			return db.Cajas_Ingresos_Egresos_Tipos.FirstOrDefault(p => p.Guid.Equals(Guid));
		}

		public static bool Exists(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Exists(db, Guid);
			}
		}

		public static bool Exists(MarketEntities db, Guid Guid) {
			// The lookup runs as a COUNT query. Any number of matches above zero gives true.
			return db.Cajas_Ingresos_Egresos_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}

		public static List<Cajas_Ingresos_Egresos_Tipos> ListAll() {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return ListAll(db);
			}
		}

		public static List<Cajas_Ingresos_Egresos_Tipos> ListAll(MarketEntities db) {
			// No Activo filter is applied, so rows cleared by Delete are returned too.
			return db.Cajas_Ingresos_Egresos_Tipos.ToList();
		}

		public static Guid Create(Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Create(db, CajasIngresosEgresosTipo, GuidUsuario);
				// The db overload only adds the entity to the context, so nothing reaches the
				// database until this call.
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Create(MarketEntities db, Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			// A caller-supplied Guid is kept, and only Guid.Empty is replaced. Activo is forced to
			// true whatever the caller set.
			if (CajasIngresosEgresosTipo.Guid.Equals(Guid.Empty)) CajasIngresosEgresosTipo.Guid = Guid.NewGuid();
			CajasIngresosEgresosTipo.Activo = true;
			db.Cajas_Ingresos_Egresos_Tipos.Add(CajasIngresosEgresosTipo);

			return CajasIngresosEgresosTipo.Guid;
		}

		public static Guid Modify(Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Modify(db, CajasIngresosEgresosTipo, GuidUsuario);
				db.SaveChanges();
			}

			// The Guid is read from the caller's object after the context is disposed, so the
			// method returns the same value it was given.
			return CajasIngresosEgresosTipo.Guid;
		}

		public static Guid Modify(MarketEntities db, Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			// Any exception from Attach is ignored, so the state change below is still attempted.
			// Marking the entity Modified writes every property, so the whole object overwrites
			// the stored row.
			try { db.Cajas_Ingresos_Egresos_Tipos.Attach(CajasIngresosEgresosTipo); }
			catch { }
			db.Entry(CajasIngresosEgresosTipo).State = EntityState.Modified;

			return CajasIngresosEgresosTipo.Guid;
		}

		public static Guid Save(Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Save(db, CajasIngresosEgresosTipo, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Save(MarketEntities db, Cajas_Ingresos_Egresos_Tipos CajasIngresosEgresosTipo, Guid GuidUsuario) {
			// Exists adds one query before the write. A new entity with Guid.Empty finds no row,
			// goes to Create, and gets a fresh Guid there.
			if (Exists(db, CajasIngresosEgresosTipo.Guid))
				return Modify(db, CajasIngresosEgresosTipo, GuidUsuario);
			else
				return Create(db, CajasIngresosEgresosTipo, GuidUsuario);
		}

		public static void Delete(Guid Guid, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Guid, GuidUsuario);
				db.SaveChanges();
			}
		}

		public static void Delete(Cajas_Ingresos_Egresos_Tipos Cajas_Ingresos_Egresos_Tipo, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Delete(db, Cajas_Ingresos_Egresos_Tipo, GuidUsuario);
				db.SaveChanges();
			}
		}

		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario) {
			// When no row has the Guid, Find returns null and the overload below throws a
			// NullReferenceException on it.
			Delete(db, Find(db, Guid), GuidUsuario);
		}

		public static void Delete(MarketEntities db, Cajas_Ingresos_Egresos_Tipos Cajas_Ingresos_Egresos_Tipo, Guid GuidUsuario) {
			// Deletion is soft. The row stays, and only Activo turns false when the context is
			// saved.
			Cajas_Ingresos_Egresos_Tipo.Activo = false;
			db.Entry(Cajas_Ingresos_Egresos_Tipo).State = EntityState.Modified;
		}
	}
}
