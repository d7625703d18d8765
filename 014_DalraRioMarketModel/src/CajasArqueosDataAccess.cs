/*
 * Reads and writes Cajas_Arqueos rows through a MarketEntities context. Every operation exists
 * twice. The overload without a context opens one, gives its commands a 1800 second (30 * 60)
 * timeout, delegates and, when writing, saves before disposing. The overload that takes a context
 * only changes tracked state, so the caller decides when SaveChanges commits. Inserts, updates and
 * deletes stamp the acting user and the server time, and a delete only marks the row inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalraRio.Market.Entities;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    // RowLevel Access Class Definition
    public class CajasArqueosDataAccess
    {
        /// <summary>
        /// The context is disposed on return, so the entity it returns is detached from any live
        /// context.
        /// </summary>
        public static Cajas_Arqueos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Find(db, Guid);
            }
        }
        
        public static Cajas_Arqueos Find(MarketEntities db, Guid Guid)
        {
            // Yields null when no row has this Guid.
            return db.Cajas_Arqueos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Exists(db, Guid);
            }
        }
        
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Runs a count query rather than loading the row. Save relies on it to choose between
            // update and insert.
            return db.Cajas_Arqueos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas_Arqueos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return ListAll(db);
            }
        }

        public static List<Cajas_Arqueos> ListAll(MarketEntities db)
        {
            // No filter or ordering is applied, so inactive rows are returned too.
            return db.Cajas_Arqueos.ToList();
        }

        public static Guid Create(Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Create(db, CajasArqueo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Only stages an insert; nothing reaches the database until SaveChanges. An empty Guid
        /// gets a new value before adding. Alta and Modif stamps share one user and one server-time
        /// value.
        /// </summary>
        public static Guid Create(MarketEntities db, Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            if (CajasArqueo.Guid == Guid.Empty) CajasArqueo.Guid = Guid.NewGuid();

            CajasArqueo.Activo = true;

            CajasArqueo.GuidUsuarioAlta = GuidUsuario;
            CajasArqueo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            CajasArqueo.GuidUsuarioModif = GuidUsuario;
            CajasArqueo.FechaModif = CajasArqueo.FechaAlta;

            db.Cajas_Arqueos.Add(CajasArqueo);
            return CajasArqueo.Guid;
        }

        public static Guid Modify(Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, CajasArqueo, GuidUsuario);
                db.SaveChanges();
            }

            return CajasArqueo.Guid;
        }

        /// <summary>
        /// The empty catch ignores any exception Attach raises, such as when the context already
        /// tracks an object with this key. Marking the entry Modified causes every mapped column to
        /// be updated from this object, so partially filled entities overwrite stored values.
        /// </summary>
        public static Guid Modify(MarketEntities db, Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            try
            {
                db.Cajas_Arqueos.Attach(CajasArqueo);
            }
            catch { };

            CajasArqueo.GuidUsuarioModif = GuidUsuario;
            CajasArqueo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(CajasArqueo).State = System.Data.Entity.EntityState.Modified;

            return CajasArqueo.Guid;
        }

        public static Guid Save(Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Save(db, CajasArqueo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Chooses by Guid: an existing row goes to Modify, anything else to Create. An empty Guid
        /// normally matches nothing, so a new key is assigned and returned.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas_Arqueos CajasArqueo, Guid GuidUsuario)
        {
            if (Exists(db, CajasArqueo.Guid))
                return Modify(db, CajasArqueo, GuidUsuario);
            else
                return Create(db, CajasArqueo, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Cajas_Arqueos Cajas_Arqueo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Cajas_Arqueo, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find returns null when the Guid is unknown, so callers must pass the Guid of an existing
        /// row.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: Activo becomes false and the Baja stamp reuses the Modif user and time, so
        /// both show the same moment. Saving is left to the caller.
        /// </summary>
        public static void Delete(MarketEntities db, Cajas_Arqueos Cajas_Arqueo, Guid GuidUsuario)
        {
            Cajas_Arqueo.Activo = false;

            Cajas_Arqueo.GuidUsuarioModif = GuidUsuario;
            Cajas_Arqueo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            Cajas_Arqueo.GuidUsuarioBaja = GuidUsuario;
            Cajas_Arqueo.FechaBaja = Cajas_Arqueo.FechaModif;

            db.Entry(Cajas_Arqueo).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
