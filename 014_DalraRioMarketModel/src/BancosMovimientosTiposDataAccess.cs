/*
 * Provides static read and write operations for Bancos_Movimientos_Tipos rows through an Entity
 * Framework MarketEntities context. Each operation has two forms. One opens its own context, sets
 * a 30 * 60 = 1800 second command timeout and delegates; for writes it also calls SaveChanges
 * before disposing. The other works on a context the caller passes in and leaves saving to the
 * caller, so several changes can be committed in one SaveChanges. Writes stamp user and
 * server-time audit fields, and deletion is soft: the row stays and is marked inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalraRio.Market.Entities;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    // RowLevel Access Class Definition
    public class BancosMovimientosTiposDataAccess
    {
        /// <summary>
        /// The context is disposed before the caller sees the entity, so it is no longer tracked;
        /// to write changes back, hand it to Modify or Save.
        /// </summary>
        public static Bancos_Movimientos_Tipos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return Find(db, Guid);
            }
        }
        
        public static Bancos_Movimientos_Tipos Find(MarketEntities db, Guid Guid)
        {
            // Returns the first row whose Guid matches, or null when none does.
            return db.Bancos_Movimientos_Tipos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Count() runs as a query, so only the number of matches comes back, not the rows.
            // Save uses this check to choose between update and insert.
            return db.Bancos_Movimientos_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Bancos_Movimientos_Tipos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                return ListAll(db);
            }
        }

        public static List<Bancos_Movimientos_Tipos> ListAll(MarketEntities db)
        {
            // Returns every row, inactive ones included, with no ordering applied.
            return db.Bancos_Movimientos_Tipos.ToList();
        }

        public static Guid Create(Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Create(db, BancosMovimientosTipo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Adds the entity to the context without saving. An empty Guid is replaced with a new one;
        /// a Guid the caller set is kept. The creation and modification stamps get the same user
        /// and one server-time reading, so FechaModif equals FechaAlta on a new row.
        /// </summary>
        public static Guid Create(MarketEntities db, Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            if (BancosMovimientosTipo.Guid == Guid.Empty) BancosMovimientosTipo.Guid = Guid.NewGuid();

            BancosMovimientosTipo.Activo = true;

            BancosMovimientosTipo.GuidUsuarioAlta = GuidUsuario;
            BancosMovimientosTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            BancosMovimientosTipo.GuidUsuarioModif = GuidUsuario;
            BancosMovimientosTipo.FechaModif = BancosMovimientosTipo.FechaAlta;

            db.Bancos_Movimientos_Tipos.Add(BancosMovimientosTipo);
            return BancosMovimientosTipo.Guid;
        }

        public static Guid Modify(Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, BancosMovimientosTipo, GuidUsuario);
                db.SaveChanges();
            }

            return BancosMovimientosTipo.Guid;
        }

        /// <summary>
        /// Attach can throw, for example when the context already tracks another object with the
        /// same key. The empty catch discards that, and the stamps are set either way. Marking the
        /// entry Modified makes SaveChanges write every mapped column, not just the changed ones,
        /// so the entity must be fully populated.
        /// </summary>
        public static Guid Modify(MarketEntities db, Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            try
            {
                db.Bancos_Movimientos_Tipos.Attach(BancosMovimientosTipo);
            }
            catch { };

            BancosMovimientosTipo.GuidUsuarioModif = GuidUsuario;
            BancosMovimientosTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(BancosMovimientosTipo).State = System.Data.Entity.EntityState.Modified;

            return BancosMovimientosTipo.Guid;
        }

        public static Guid Save(Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid Result = Save(db, BancosMovimientosTipo, GuidUsuario);
                db.SaveChanges();
                return Result;
            }
        }

        /// <summary>
        /// Upsert keyed on Guid. For example, an entity with Guid.Empty normally finds no matching
        /// row, so Create assigns a fresh Guid, and that Guid is returned.
        /// </summary>
        public static Guid Save(MarketEntities db, Bancos_Movimientos_Tipos BancosMovimientosTipo, Guid GuidUsuario)
        {
            if (Exists(db, BancosMovimientosTipo.Guid))
                return Modify(db, BancosMovimientosTipo, GuidUsuario);
            else
                return Create(db, BancosMovimientosTipo, GuidUsuario);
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

        public static void Delete(Bancos_Movimientos_Tipos Bancos_Movimientos_Tipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Bancos_Movimientos_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find returns null for an unknown Guid, so the Guid must belong to an existing row.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row is kept with Activo set to false. FechaBaja is copied from
        /// FechaModif, so the removal and last-change stamps carry the same time. The caller must
        /// still call SaveChanges.
        /// </summary>
        public static void Delete(MarketEntities db, Bancos_Movimientos_Tipos Bancos_Movimientos_Tipo, Guid GuidUsuario)
        {
            Bancos_Movimientos_Tipo.Activo = false;

            Bancos_Movimientos_Tipo.GuidUsuarioModif = GuidUsuario;
            Bancos_Movimientos_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            Bancos_Movimientos_Tipo.GuidUsuarioBaja = GuidUsuario;
            Bancos_Movimientos_Tipo.FechaBaja = Bancos_Movimientos_Tipo.FechaModif;

            db.Entry(Bancos_Movimientos_Tipo).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
