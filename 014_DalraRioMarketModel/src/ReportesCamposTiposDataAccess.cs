/*
 * Read-only lookups for Reportes_Campos_Tipos keyed by an int Id, each with an overload that opens
 * its own context and one that uses the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DalraRio.Market.Model {
	public class ReportesCamposTiposDataAccess {
		public static Reportes_Campos_Tipos Find(int Id) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Find(db, Id);
			}
		}

		public static Reportes_Campos_Tipos Find(MarketEntities db, int Id) {
			// FirstOrDefault returns null when no row has this Id.
			return db.Reportes_Campos_Tipos.FirstOrDefault(p => p.Id.Equals(Id));
		}

		public static bool Exists(int Id) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Exists(db, Id);
			}
		}

		public static bool Exists(MarketEntities db, int Id) {
			return db.Reportes_Campos_Tipos.Where(p => p.Id.Equals(Id)).Count() > 0;
		}

		public static List<Reportes_Campos_Tipos> ListAll() {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return ListAll(db);
			}
		}

		public static List<Reportes_Campos_Tipos> ListAll(MarketEntities db) {
			// Every row is returned, sorted by Descripcion in the database.
			return db.Reportes_Campos_Tipos.OrderBy(p => p.Descripcion).ToList();
		}
	}
}
