/*
 * Reads and writes Cajas_Ingresos_Egresos_Conceptos rows through the MarketEntities Entity
 * Framework context. Each operation comes in two forms. The first opens its own context with an
 * 1800-second command timeout, calls the overload that takes a context and, for writes, calls
 * SaveChanges before disposing. The second only queries or stages changes on the caller's context,
 * so several staged writes can be committed together by one SaveChanges. Writes stamp audit users
 * and times from MarketDateTimeDataAccess.GetServerTime, and Delete deactivates rows instead of
 * removing them.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class CajasIngresosEgresosConceptosDataAccess
    {
        #region Get
        public static Cajas_Ingresos_Egresos_Conceptos Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Cajas_Ingresos_Egresos_Conceptos Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row has this Guid. Activo is not checked, so deactivated rows
            // are returned too.
            return db.Cajas_Ingresos_Egresos_Conceptos.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            // Counts matching rows on the server and reports true for one or more. Deactivated
            // rows count, so Save treats a soft-deleted row as existing and sends it to Modify.
            return db.Cajas_Ingresos_Egresos_Conceptos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas_Ingresos_Egresos_Conceptos> ListAll(Guid GuidEmpresa, bool bSoloFrecuentes = false)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, bSoloFrecuentes);
            }
        }

        public static List<Cajas_Ingresos_Egresos_Conceptos> ListAll(MarketEntities db, Guid GuidEmpresa, bool bSoloFrecuentes = false)
        {
            // Only active rows of the company are listed. With bSoloFrecuentes false the frequency
            // test short-circuits and every active row passes; with true, only rows whose
            // Frecuente equals true pass.
            return db.Cajas_Ingresos_Egresos_Conceptos.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo && (!bSoloFrecuentes || p.Frecuente == true)).ToList();
        }
        #endregion

        #region Set
        public static Guid Create(Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The database is written only here. If SaveChanges throws, the Guid chosen by
                // Create is already set on the passed object, but no row exists.
                var guidTarjeta = Create(db, CajasIngresosEgresosConcepto, GuidUsuario);
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        public static Guid Create(MarketEntities db, Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            // A caller-supplied Guid is kept, so the key can be known before saving; only
            // Guid.Empty gets a fresh value.
            if (CajasIngresosEgresosConcepto.Guid == Guid.Empty)
                CajasIngresosEgresosConcepto.Guid = System.Guid.NewGuid();
            CajasIngresosEgresosConcepto.Activo = true;
            CajasIngresosEgresosConcepto.GuidUsuarioAlta = GuidUsuario;
            CajasIngresosEgresosConcepto.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            CajasIngresosEgresosConcepto.GuidUsuarioModif = GuidUsuario;
            // Reusing FechaAlta keeps both stamps identical and needs only one server-time call.
            CajasIngresosEgresosConcepto.FechaModif = CajasIngresosEgresosConcepto.FechaAlta;
            // Add only stages the insert; through the db overload nothing is written until the
            // caller calls SaveChanges.
            db.Cajas_Ingresos_Egresos_Conceptos.Add(CajasIngresosEgresosConcepto);
            return CajasIngresosEgresosConcepto.Guid;
        }

        public static Guid Modify(Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, CajasIngresosEgresosConcepto, GuidUsuario);
                db.SaveChanges();
            }
            return CajasIngresosEgresosConcepto.Guid;
        }

        public static Guid Modify(MarketEntities db, Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            // Intenta asociar la entidad principal
            try
            {
                // If Attach throws, the exception is dropped and the method still stamps the audit
                // fields and marks the entry Modified.
                db.Cajas_Ingresos_Egresos_Conceptos.Attach(CajasIngresosEgresosConcepto);
            }
            catch (Exception)
            { }

            CajasIngresosEgresosConcepto.GuidUsuarioModif = GuidUsuario;
            CajasIngresosEgresosConcepto.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking the whole entry Modified makes SaveChanges write every property. Values such
            // as Activo, FechaAlta and GuidUsuarioAlta are therefore stored exactly as the passed
            // object holds them.
            db.Entry(CajasIngresosEgresosConcepto).State = EntityState.Modified;
            return CajasIngresosEgresosConcepto.Guid;
        }

        public static Guid Save(Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guidTarjeta = Save(db, CajasIngresosEgresosConcepto, GuidUsuario);
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        /// <summary>
        /// Example: a new object with Guid.Empty finds no match (unless a row was stored with the
        /// empty Guid) and goes to Create, which assigns a new Guid. An object loaded earlier
        /// through Find goes to Modify.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas_Ingresos_Egresos_Conceptos CajasIngresosEgresosConcepto, Guid GuidUsuario)
        {
            // Comprobar si existe el concepto
            if (Exists(db, CajasIngresosEgresosConcepto.Guid))
                return Modify(db, CajasIngresosEgresosConcepto, GuidUsuario);
            else
                return Create(db, CajasIngresosEgresosConcepto, GuidUsuario);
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

        public static void Delete(Cajas_Ingresos_Egresos_Conceptos Cajas_Ingresos_Egresos_Concepto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Cajas_Ingresos_Egresos_Concepto, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // For an unknown Guid, Find returns null, and the next overload then throws
            // NullReferenceException when it sets Activo.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Cajas_Ingresos_Egresos_Conceptos Cajas_Ingresos_Egresos_Concepto, Guid GuidUsuario)
        {
            // Soft delete: the row stays in the table with Activo false, which drops it from
            // ListAll but not from Find or Exists.
            Cajas_Ingresos_Egresos_Concepto.Activo = false;
            Cajas_Ingresos_Egresos_Concepto.GuidUsuarioModif = GuidUsuario;
            Cajas_Ingresos_Egresos_Concepto.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Cajas_Ingresos_Egresos_Concepto.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja takes the same server time as FechaModif, so the two stamps match on a
            // deleted row.
            Cajas_Ingresos_Egresos_Concepto.FechaBaja = (DateTime?)Cajas_Ingresos_Egresos_Concepto.FechaModif;
            // Setting the state also attaches an object that came from elsewhere; the Delete
            // wrapper that takes an entity relies on this.
            db.Entry(Cajas_Ingresos_Egresos_Concepto).State = EntityState.Modified;
        }
        #endregion

    }
}
