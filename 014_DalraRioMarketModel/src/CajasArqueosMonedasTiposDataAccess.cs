/*
 * Reads and writes Cajas_Arqueos_Monedas_Tipos rows through a MarketEntities context. Each
 * operation has a self-contained overload that opens a context with a 1800 second (30 * 60)
 * command timeout, delegates and saves for writes. Each also has an overload that uses the
 * caller's context and does not save. Listing returns only active rows in their Orden sequence.
 * Writes record only the modifying user and server time, and no removal operation is defined.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalraRio.Market.Entities;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    // RowLevel Access Class Definition
    public class CajasArqueosMonedasTiposDataAccess
    {
        /// <summary>
        /// Disposes its context before returning, leaving the entity untracked.
        /// </summary>
        public static Cajas_Arqueos_Monedas_Tipos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Find(db, Guid);
            }
        }
        
        public static Cajas_Arqueos_Monedas_Tipos Find(MarketEntities db, Guid Guid)
        {
            // Null when no row has the given Guid.
            return db.Cajas_Arqueos_Monedas_Tipos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Only a count is fetched. Save depends on this to decide between update and insert.
            return db.Cajas_Arqueos_Monedas_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas_Arqueos_Monedas_Tipos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return ListAll(db);
            }
        }

        public static List<Cajas_Arqueos_Monedas_Tipos> ListAll(MarketEntities db)
        {
            // Skips rows with Activo false and sorts by Orden ascending.
            return db.Cajas_Arqueos_Monedas_Tipos.Where(p => p.Activo).OrderBy(p => p.Orden).ToList();
        }

        public static Guid Create(Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Create(db, CajasArqueosMonedasTipo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Stages the insert. An empty Guid is replaced with a new one. Of the audit fields, only
        /// GuidUsuarioModif and FechaModif are set here.
        /// </summary>
        public static Guid Create(MarketEntities db, Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            if (CajasArqueosMonedasTipo.Guid == Guid.Empty) CajasArqueosMonedasTipo.Guid = Guid.NewGuid();

            CajasArqueosMonedasTipo.Activo = true;

            CajasArqueosMonedasTipo.GuidUsuarioModif = GuidUsuario;
            CajasArqueosMonedasTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Cajas_Arqueos_Monedas_Tipos.Add(CajasArqueosMonedasTipo);
            return CajasArqueosMonedasTipo.Guid;
        }

        public static Guid Modify(Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, CajasArqueosMonedasTipo, GuidUsuario);
                db.SaveChanges();
            }

            return CajasArqueosMonedasTipo.Guid;
        }

        /// <summary>
        /// Any exception from Attach, for example when the same key is already tracked, is caught
        /// and ignored. The Modified state sends every mapped column in the update, so the object
        /// must hold complete current values.
        /// </summary>
        public static Guid Modify(MarketEntities db, Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            try
            {
                db.Cajas_Arqueos_Monedas_Tipos.Attach(CajasArqueosMonedasTipo);
            }
            catch { };

            CajasArqueosMonedasTipo.GuidUsuarioModif = GuidUsuario;
            CajasArqueosMonedasTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(CajasArqueosMonedasTipo).State = System.Data.Entity.EntityState.Modified;

            return CajasArqueosMonedasTipo.Guid;
        }

        public static Guid Save(Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Save(db, CajasArqueosMonedasTipo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// An existing Guid leads to Modify; otherwise Create runs and, for an empty Guid, assigns
        /// and returns a new one.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas_Arqueos_Monedas_Tipos CajasArqueosMonedasTipo, Guid GuidUsuario)
        {
            if (Exists(db, CajasArqueosMonedasTipo.Guid))
                return Modify(db, CajasArqueosMonedasTipo, GuidUsuario);
            else
                return Create(db, CajasArqueosMonedasTipo, GuidUsuario);
        }
    }
}
