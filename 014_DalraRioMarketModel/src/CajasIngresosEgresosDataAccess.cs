/*
 * Stores and queries Cajas_Ingresos_Egresos rows, pairing each operation the same way: a
 * self-contained overload opens a MarketEntities context with an 1800-second timeout and commits,
 * while the overload taking a context only queries or stages changes. Besides lookup by Guid, rows
 * can be found by GuidComprobante or listed by a FechaAlta range with optional GuidCaja and
 * GuidSucursal filters. They can also be read back as the active row with the highest Secuencia,
 * whose SaldoEfectivo GetLastSaldo returns. Create, Modify and Delete stamp audit fields with
 * server time, and Delete only sets Activo to false.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class CajasIngresosEgresosDataAccess
    {
        #region Get
        public static Cajas_Ingresos_Egresos Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Cajas_Ingresos_Egresos Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row matches; Activo is not checked.
            return db.Cajas_Ingresos_Egresos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static Cajas_Ingresos_Egresos FindByComprobante(Guid GuidComprobante)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return FindByComprobante(db, GuidComprobante);
            }
        }

        public static Cajas_Ingresos_Egresos FindByComprobante(MarketEntities db, Guid GuidComprobante)
        {
            // There is no ordering and no Activo filter. If several rows share a GuidComprobante,
            // which one comes back is left to the database, and a deactivated row can be returned.
            return db.Cajas_Ingresos_Egresos.FirstOrDefault(p => p.GuidComprobante == GuidComprobante);
        }

        public static Cajas_Ingresos_Egresos GetLast(Guid GuidEmpresa, Guid GuidCaja)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetLast(db, GuidEmpresa, GuidCaja);
            }
        }

        /// <summary>
        /// Returns the active movement with the highest Secuencia for this company and cash
        /// register. When there is none, a new, empty entity is returned instead of null.
        /// </summary>
        public static Cajas_Ingresos_Egresos GetLast(MarketEntities db, Guid GuidEmpresa, Guid GuidCaja)
        {
            // Inactive movements are skipped, so a soft-deleted movement is never treated as
            // the last one. Callers get a non-null object even when there is no movement.
            return db.Cajas_Ingresos_Egresos.Where(p => p.Activo && p.GuidEmpresa.Equals(GuidEmpresa) && p.GuidCaja.Equals(GuidCaja)).OrderByDescending(p => p.Secuencia).FirstOrDefault()
                ?? new Cajas_Ingresos_Egresos();
        }

        public static decimal GetLastSaldo(Guid GuidEmpresa, Guid GuidCaja)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetLastSaldo(db, GuidEmpresa, GuidCaja);
            }
        }

        /// <summary>
        /// When the company and GuidCaja have no active row, GetLast hands back a newly constructed
        /// entity, so the result is that object's SaldoEfectivo rather than an exception.
        /// </summary>
        public static decimal GetLastSaldo(MarketEntities db, Guid GuidEmpresa, Guid GuidCaja)
        {
            // Errors on the query reach the caller.
            return GetLast(db, GuidEmpresa, GuidCaja).SaldoEfectivo;
        }

        public static bool Exists(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Counts rows on the server. Deactivated rows count, so Save sends a soft-deleted row
            // to Modify.
            return db.Cajas_Ingresos_Egresos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas_Ingresos_Egresos> ListAll(Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta, Guid GuidCaja, List<Guid> GuidSucursales)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, FechaDesde, FechaHasta, GuidCaja, GuidSucursales);
            }
        }

        public static List<Cajas_Ingresos_Egresos> ListAll(MarketEntities db, Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta, Guid GuidCaja, List<Guid> GuidSucursales)
        {
            // Both date bounds are inclusive against FechaAlta, so a FechaHasta at midnight leaves
            // out rows created later that day. Activo is not filtered, so deactivated rows are
            // included. Guid.Empty for GuidCaja switches that test off and lists every GuidCaja.
            // An empty GuidSucursales list likewise disables the sucursal filter; otherwise
            // Contains becomes a server-side membership test on GuidSucursal.
            return db.Cajas_Ingresos_Egresos.Where(c => 
                c.GuidEmpresa == GuidEmpresa 
                && c.FechaAlta >= FechaDesde && c.FechaAlta <= FechaHasta
                && (GuidCaja == Guid.Empty || GuidCaja == c.GuidCaja)
                && (GuidSucursales.Count == 0 || GuidSucursales.Contains(c.GuidSucursal))).ToList();
        }
        #endregion

        #region Set
        public static Guid Create(Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // SaveChanges runs here; the db overload leaves the insert pending.
                var guidTarjeta = Create(db, CajasIngresosEgreso, GuidUsuario);
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        public static Guid Create(MarketEntities db, Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            // Only an empty Guid is replaced, so a caller can preassign the key.
            if (CajasIngresosEgreso.Guid == Guid.Empty)
                CajasIngresosEgreso.Guid = System.Guid.NewGuid();
            // Secuencia and SaldoEfectivo are not set here and are stored as the caller filled
            // them; GetLast picks the latest row by that Secuencia value.
            CajasIngresosEgreso.Activo = true;
            CajasIngresosEgreso.GuidUsuarioAlta = GuidUsuario;
            CajasIngresosEgreso.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            CajasIngresosEgreso.GuidUsuarioModif = GuidUsuario;
            CajasIngresosEgreso.FechaModif = CajasIngresosEgreso.FechaAlta;
            db.Cajas_Ingresos_Egresos.Add(CajasIngresosEgreso);
            return CajasIngresosEgreso.Guid;
        }

        public static Guid Modify(Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, CajasIngresosEgreso, GuidUsuario);
                db.SaveChanges();
            }
            // The Guid is read after the context is disposed. It comes from the passed object,
            // whose Guid Modify does not change.
            return CajasIngresosEgreso.Guid;
        }

        public static Guid Modify(MarketEntities db, Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            // Intenta asociar la entidad principal
            try
            {
                // Attach failures are swallowed, and the method goes on to mark the entry
                // Modified.
                db.Cajas_Ingresos_Egresos.Attach(CajasIngresosEgreso);
            }
            catch (Exception)
            { }

            CajasIngresosEgreso.GuidUsuarioModif = GuidUsuario;
            CajasIngresosEgreso.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // A Modified entry is written whole on SaveChanges, so FechaAlta, Activo, Secuencia
            // and SaldoEfectivo are stored as the passed object holds them.
            db.Entry(CajasIngresosEgreso).State = EntityState.Modified;
            return CajasIngresosEgreso.Guid;
        }

        public static Guid Save(Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guidTarjeta = Save(db, CajasIngresosEgreso, GuidUsuario);
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        /// <summary>
        /// Example: Guid.Empty matches no row unless one was stored with it, so Create runs and
        /// assigns a new Guid. A Guid already in the table, active or not, leads to Modify.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas_Ingresos_Egresos CajasIngresosEgreso, Guid GuidUsuario)
        {
            // Comprobar si existe el movimiento
            if (Exists(db, CajasIngresosEgreso.Guid))
                return Modify(db, CajasIngresosEgreso, GuidUsuario);
            else
                return Create(db, CajasIngresosEgreso, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Cajas_Ingresos_Egresos Cajas_Ingresos_Egreso, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Cajas_Ingresos_Egreso, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid makes Find return null, and the soft delete below then throws
            // NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Cajas_Ingresos_Egresos Cajas_Ingresos_Egreso, Guid GuidUsuario)
        {
            // Activo false removes the row from GetLast. The previous active row by Secuencia then
            // becomes the last one, and GetLastSaldo reports its SaldoEfectivo.
            Cajas_Ingresos_Egreso.Activo = false;
            Cajas_Ingresos_Egreso.GuidUsuarioModif = GuidUsuario;
            Cajas_Ingresos_Egreso.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Cajas_Ingresos_Egreso.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja copies FechaModif, so both deletion stamps carry one server time.
            Cajas_Ingresos_Egreso.FechaBaja = (DateTime?)Cajas_Ingresos_Egreso.FechaModif;
            db.Entry(Cajas_Ingresos_Egreso).State = EntityState.Modified;
        }
        #endregion
    }
}
