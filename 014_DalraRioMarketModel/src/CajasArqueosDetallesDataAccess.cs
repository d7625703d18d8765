/*
 * Handles persistence of Cajas_Arqueos_Detalles rows over an Entity Framework MarketEntities
 * context. Operations come in pairs. A self-contained overload creates a context, raises its
 * command timeout to 30 * 60 = 1800 seconds, calls the context-taking overload and, for changes,
 * runs SaveChanges before the context is disposed. The context-taking overload only stages work,
 * which lets a caller group several entity changes into a single save. Creation, update and
 * deletion fill user and server-time audit columns, and deletion keeps the row but flags it
 * inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalraRio.Market.Entities;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    // RowLevel Access Class Definition
    public class CajasArqueosDetallesDataAccess
    {
        /// <summary>
        /// The entity outlives its context, which is disposed here, so later changes are not
        /// tracked until it is passed to Modify or Save.
        /// </summary>
        public static Cajas_Arqueos_Detalles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Find(db, Guid);
            }
        }
        
        public static Cajas_Arqueos_Detalles Find(MarketEntities db, Guid Guid)
        {
            // Returns the matching row, or null when the Guid is not present.
            return db.Cajas_Arqueos_Detalles.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Counts matches in the database instead of loading them. Save uses this result to
            // pick update or insert.
            return db.Cajas_Arqueos_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Cajas_Arqueos_Detalles> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return ListAll(db);
            }
        }

        public static List<Cajas_Arqueos_Detalles> ListAll(MarketEntities db)
        {
            // Loads the whole table, active and inactive rows alike, unordered.
            return db.Cajas_Arqueos_Detalles.ToList();
        }

        public static Guid Create(Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Create(db, CajasArqueosDetalle, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Stages the insert for the caller's context. If Guid is empty a new one is generated;
        /// otherwise the supplied key is kept. One call to GetServerTime supplies both FechaAlta
        /// and FechaModif, so they are equal on creation, and the same user fills both stamps.
        /// </summary>
        public static Guid Create(MarketEntities db, Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            if (CajasArqueosDetalle.Guid == Guid.Empty) CajasArqueosDetalle.Guid = Guid.NewGuid();

            CajasArqueosDetalle.Activo = true;

            CajasArqueosDetalle.GuidUsuarioAlta = GuidUsuario;
            CajasArqueosDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            CajasArqueosDetalle.GuidUsuarioModif = GuidUsuario;
            CajasArqueosDetalle.FechaModif = CajasArqueosDetalle.FechaAlta;

            db.Cajas_Arqueos_Detalles.Add(CajasArqueosDetalle);
            return CajasArqueosDetalle.Guid;
        }

        public static Guid Modify(Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, CajasArqueosDetalle, GuidUsuario);
                db.SaveChanges();
            }

            return CajasArqueosDetalle.Guid;
        }

        /// <summary>
        /// Attach may throw when the context already holds an object with the same key; the empty
        /// catch swallows it, and the stamps are applied regardless. The Modified state makes
        /// SaveChanges update every mapped column from this object, so it must carry all current
        /// values, not only the edited ones.
        /// </summary>
        public static Guid Modify(MarketEntities db, Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            try
            {
                db.Cajas_Arqueos_Detalles.Attach(CajasArqueosDetalle);
            }
            catch { };

            CajasArqueosDetalle.GuidUsuarioModif = GuidUsuario;
            CajasArqueosDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(CajasArqueosDetalle).State = System.Data.Entity.EntityState.Modified;

            return CajasArqueosDetalle.Guid;
        }

        public static Guid Save(Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Save(db, CajasArqueosDetalle, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Existence of the Guid decides the path. Example: a detail built with Guid.Empty normally
        /// matches no row, so it goes to Create, receives a new Guid, and that value is what the
        /// caller gets back.
        /// </summary>
        public static Guid Save(MarketEntities db, Cajas_Arqueos_Detalles CajasArqueosDetalle, Guid GuidUsuario)
        {
            if (Exists(db, CajasArqueosDetalle.Guid))
                return Modify(db, CajasArqueosDetalle, GuidUsuario);
            else
                return Create(db, CajasArqueosDetalle, GuidUsuario);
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

        public static void Delete(Cajas_Arqueos_Detalles Cajas_Arqueos_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Cajas_Arqueos_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Relies on Find; an unknown Guid gives null, so only Guids of existing rows should be
        /// passed.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: Activo is set to false and FechaBaja copies FechaModif, so removal and last
        /// change share one timestamp. SaveChanges is still the caller's job.
        /// </summary>
        public static void Delete(MarketEntities db, Cajas_Arqueos_Detalles Cajas_Arqueos_Detalle, Guid GuidUsuario)
        {
            Cajas_Arqueos_Detalle.Activo = false;

            Cajas_Arqueos_Detalle.GuidUsuarioModif = GuidUsuario;
            Cajas_Arqueos_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            Cajas_Arqueos_Detalle.GuidUsuarioBaja = GuidUsuario;
            Cajas_Arqueos_Detalle.FechaBaja = Cajas_Arqueos_Detalle.FechaModif;

            db.Entry(Cajas_Arqueos_Detalle).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
