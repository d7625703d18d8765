/*
 * Provides persistence for Comprobantes_Recibos_Detalles rows keyed by Guid, with each operation
 * offered on a caller-supplied MarketEntities or on a self-managed one. The self-managed overloads
 * set a 1800-second command timeout, delegate, and call SaveChanges once. The caller-supplied
 * overloads never save, so several operations can be grouped into one SaveChanges. Inserts,
 * updates and deletions all record the acting user and a timestamp from
 * MarketDateTimeDataAccess.GetServerTime in the audit columns. Deletion only flips Activo to
 * false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using DalraRio.Security.Session;
using DalraRio.Security.Cryptography;
using DalraRio.Security.Security.DataAccess;
using DalraRio.Validate;
using DalraRio.Logging;
using DalraRio.Exceptions;

namespace DalraRio.Market.Model
{
    public class ComprobantesRecibosDetallesDataAccess
    {
        public static Comprobantes_Recibos_Detalles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Comprobantes_Recibos_Detalles Find(MarketEntities db, Guid Guid)
        {
            // A missing Guid produces null rather than an exception; Activo is not checked.
            return db.Comprobantes_Recibos_Detalles.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // True for any stored row with this Guid, including ones soft-deleted through Delete.
            return db.Comprobantes_Recibos_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Recibos_Detalles> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Comprobantes_Recibos_Detalles> ListAll(MarketEntities db)
        {
            // Reads the entire table; callers needing only active rows must filter on Activo
            // themselves.
            return db.Comprobantes_Recibos_Detalles.ToList();
        }

        public static Guid Create(Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Create(db, ComprobantesRecibosDetalle, GuidUsuario);
                // Without this call the insert queued by the inner Create would be discarded when
                // the context is disposed.
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            // Guid.Empty means no key yet, and a new one is generated. Any other value is kept as
            // the row's key.
            if (ComprobantesRecibosDetalle.Guid == Guid.Empty)
                ComprobantesRecibosDetalle.Guid = Guid.NewGuid();
            // Caller-supplied Activo and Alta/Modif values are overwritten. One timestamp is read
            // and copied into FechaModif.
            ComprobantesRecibosDetalle.Activo = true;
            ComprobantesRecibosDetalle.GuidUsuarioAlta = GuidUsuario;
            ComprobantesRecibosDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesRecibosDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesRecibosDetalle.FechaModif = ComprobantesRecibosDetalle.FechaAlta;

            // Only changes tracking state to Added; the SQL insert happens at SaveChanges.
            db.Comprobantes_Recibos_Detalles.Add(ComprobantesRecibosDetalle);
            return ComprobantesRecibosDetalle.Guid;
        }

        public static Guid Modify(Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesRecibosDetalle, GuidUsuario);
                // The SaveChanges runs inside the using block, before the context is disposed; the
                // Guid is returned afterwards unchanged.
                db.SaveChanges();
            }
            return ComprobantesRecibosDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            try
            {
                // Attach errors are caught and ignored, so the Modif stamping and state change
                // below still run.
                db.Comprobantes_Recibos_Detalles.Attach(ComprobantesRecibosDetalle);
            }
            catch
            {
            }
            ComprobantesRecibosDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesRecibosDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // The Modified state covers all scalar properties, making the update a full-row
            // overwrite from this object.
            db.Entry(ComprobantesRecibosDetalle).State = EntityState.Modified;
            return ComprobantesRecibosDetalle.Guid;
        }

        public static Guid Save(Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Save(db, ComprobantesRecibosDetalle, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Comprobantes_Recibos_Detalles ComprobantesRecibosDetalle, Guid GuidUsuario)
        {
            // The decision uses a database COUNT, so the outcome follows what is already saved
            // rather than what this context has queued.
            if (Exists(db, ComprobantesRecibosDetalle.Guid))
                return Modify(db, ComprobantesRecibosDetalle, GuidUsuario);
            else
                return Create(db, ComprobantesRecibosDetalle, GuidUsuario);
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

        public static void Delete(Comprobantes_Recibos_Detalles Comprobantes_Recibos_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Recibos_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Requires an existing Guid, since the overload below assumes a non-null entity from
            // Find.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Comprobantes_Recibos_Detalles Comprobantes_Recibos_Detalle, Guid GuidUsuario)
        {
            // Marks the row inactive instead of removing it. FechaBaja is copied from FechaModif,
            // so one timestamp serves both.
            Comprobantes_Recibos_Detalle.Activo = false;
            Comprobantes_Recibos_Detalle.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Recibos_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Recibos_Detalle.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Recibos_Detalle.FechaBaja = Comprobantes_Recibos_Detalle.FechaModif;
            // Full-row Modified state again, so SaveChanges also rewrites non-audit columns from
            // this instance.
            db.Entry(Comprobantes_Recibos_Detalle).State = EntityState.Modified;
        }
    }
}
