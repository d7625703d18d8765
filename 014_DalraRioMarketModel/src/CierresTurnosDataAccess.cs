/*
 * Offers lookups and inserts for Cierres_Turnos rows, with no update or delete path. GetLast finds
 * the record with the highest Secuencia for a company and branch pair, and Create stamps the
 * creating user and a server-side time. The parameterless overloads open their own context with an
 * 1800-second timeout and save it. The db overloads leave saving to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DalraRio.Market.Model {
	public class CierresTurnosDataAccess {
		public static Cierres_Turnos Find(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Find(db, Guid);
			}
		}

		public static Cierres_Turnos Find(MarketEntities db, Guid Guid) {
			return db.Cierres_Turnos.FirstOrDefault(p => p.Guid.Equals(Guid));
		}

		public static Cierres_Turnos GetLast(Guid GuidEmpresa, Guid GuidSucursal) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return GetLast(db, GuidEmpresa, GuidSucursal);
			}
		}

		public static Cierres_Turnos GetLast(MarketEntities db, Guid GuidEmpresa, Guid GuidSucursal) {
			// First throws when the company and branch have no rows. The empty catch turns that,
			// or any other query error, into the fallback below.
			try { return db.Cierres_Turnos.Where(p => p.GuidEmpresa == GuidEmpresa && p.GuidSucursal == GuidSucursal).OrderByDescending(p => p.Secuencia).First(); }
			catch { }

			// The fallback is an unsaved instance with default property values, never null.
			// Callers must tell it apart from a real record themselves.
			return new Cierres_Turnos();
		}

		public static bool Exists(Guid Guid) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return Exists(db, Guid);
			}
		}

		public static bool Exists(MarketEntities db, Guid Guid) {
			return db.Cierres_Turnos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}

		public static List<Cierres_Turnos> ListAll() {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				return ListAll(db);
			}
		}

		public static List<Cierres_Turnos> ListAll(MarketEntities db) {
			return db.Cierres_Turnos.ToList();
		}

		public static Guid Create(Cierres_Turnos CierreTurno, Guid GuidUsuario) {
			using (MarketEntities db = new MarketEntities()) {
				db.Database.CommandTimeout = 1800;
				Guid ret = Create(db, CierreTurno, GuidUsuario);
				db.SaveChanges();

				return ret;
			}
		}

		public static Guid Create(MarketEntities db, Cierres_Turnos CierreTurno, Guid GuidUsuario) {
			if (CierreTurno.Guid.Equals(Guid.Empty)) CierreTurno.Guid = Guid.NewGuid();
			CierreTurno.GuidUsuarioAlta = GuidUsuario;
			// FechaAlta comes from MarketDateTimeDataAccess.GetServerTime through the same context
			// rather than from the local clock.
			CierreTurno.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

			// Add only stages the insert. The overload without db saves it, and with a caller's db
			// the caller must call SaveChanges.
			db.Cierres_Turnos.Add(CierreTurno);

			return CierreTurno.Guid;
		}
	}
}
