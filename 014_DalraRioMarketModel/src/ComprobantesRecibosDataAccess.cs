/*
 * Gives keyed access to Comprobantes_Recibos rows by Guid: lookup, existence check, full listing,
 * insert, update, upsert and soft delete. Each context-taking overload only changes tracking state
 * on the MarketEntities it receives, leaving SaveChanges to its caller. The matching
 * parameterless-context overload wraps it in a fresh context with a 1800-second timeout and saves
 * once at the end. Writes fill the audit columns (GuidUsuarioAlta/Modif/Baja and
 * FechaAlta/Modif/Baja) from the user Guid argument and MarketDateTimeDataAccess.GetServerTime.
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
    public class ComprobantesRecibosDataAccess
    {
        public static Comprobantes_Recibos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Comprobantes_Recibos Find(MarketEntities db, Guid Guid)
        {
            // Returns null for an unknown Guid. Inactive rows are not excluded.
            return db.Comprobantes_Recibos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Matches on Guid alone, so a row with Activo false still makes this true and steers
            // Save into Modify.
            return db.Comprobantes_Recibos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Recibos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Comprobantes_Recibos> ListAll(MarketEntities db)
        {
            // No Activo filter: every row, active or not, is materialized.
            return db.Comprobantes_Recibos.ToList();
        }

        public static Guid Create(Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Create(db, ComprobantesRecibo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            // Keeps a Guid the caller already assigned, for example when child rows must reference
            // it before saving; Guid.Empty is replaced.
            if (ComprobantesRecibo.Guid == Guid.Empty)
                ComprobantesRecibo.Guid = Guid.NewGuid();
            ComprobantesRecibo.Activo = true;
            ComprobantesRecibo.GuidUsuarioAlta = GuidUsuario;
            // One GetServerTime call feeds both FechaAlta and FechaModif, so the two are identical
            // on insert.
            ComprobantesRecibo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesRecibo.GuidUsuarioModif = GuidUsuario;
            ComprobantesRecibo.FechaModif = ComprobantesRecibo.FechaAlta;

            // Queued as Added only; nothing reaches the database until SaveChanges.
            db.Comprobantes_Recibos.Add(ComprobantesRecibo);
            return ComprobantesRecibo.Guid;
        }

        public static Guid Modify(Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesRecibo, GuidUsuario);
                db.SaveChanges();
            }
            // Read after disposal, but Modify never changes the Guid, so this is the value the
            // caller passed in.
            return ComprobantesRecibo.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            try
            {
                // Failures from Attach are swallowed, and execution continues to the audit
                // stamping and state change.
                db.Comprobantes_Recibos.Attach(ComprobantesRecibo);
            }
            catch
            {
            }
            ComprobantesRecibo.GuidUsuarioModif = GuidUsuario;
            ComprobantesRecibo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Modified state marks every scalar column for update, so stale or default values on
            // this object overwrite what is stored.
            db.Entry(ComprobantesRecibo).State = EntityState.Modified;
            return ComprobantesRecibo.Guid;
        }

        public static Guid Save(Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Save(db, ComprobantesRecibo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Comprobantes_Recibos ComprobantesRecibo, Guid GuidUsuario)
        {
            // Exists queries the database, not the context. An entity Added earlier on the same
            // context but not yet saved is therefore not seen and would be queued again through
            // Create.
            if (Exists(db, ComprobantesRecibo.Guid))
                return Modify(db, ComprobantesRecibo, GuidUsuario);
            else
                return Create(db, ComprobantesRecibo, GuidUsuario);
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

        public static void Delete(Comprobantes_Recibos Comprobantes_Recibo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Recibo, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // The Guid must exist: Find gives null otherwise, and the next overload sets
            // properties on its argument directly.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Comprobantes_Recibos Comprobantes_Recibo, Guid GuidUsuario)
        {
            // Soft delete: Activo becomes false, and the Baja fields copy the Modif user and
            // timestamp.
            Comprobantes_Recibo.Activo = false;
            Comprobantes_Recibo.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Recibo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Recibo.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Recibo.FechaBaja = Comprobantes_Recibo.FechaModif;
            // Writes every column of this object, not only the audit ones.
            db.Entry(Comprobantes_Recibo).State = EntityState.Modified;
        }
    }
}
