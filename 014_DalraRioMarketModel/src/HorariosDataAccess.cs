using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using DalraRio.Market.Entities;
using System.Data.Entity.Infrastructure;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Static data access for Horarios, keyed by Guid and listed per company. Overloads without a
    /// context open one and save; overloads that take a context leave SaveChanges to the caller.
    /// </summary>
    public class HorariosDataAccess
    {
        #region Getters
        /// <summary>
        /// Find the Horarios by Guid
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Horarios Find(Guid Guid)
        {
            Horarios oHorarios;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oHorarios = Find(db, Guid);
            }

            return oHorarios;
        }
        /// <summary>
        /// Find the Horarios by Guid using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Horarios Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row matches; inactive rows are returned as well.
            return db.Horarios.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }
        /// <summary>
        /// Asserts if the Horarios exist
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Boolean Exists(Guid Guid)
        {
            Boolean oExists ;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oExists = Exists(db, Guid);
            }

            return oExists;
        }
        /// <summary>
        /// Asserts if the Horarios exist using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Boolean Exists(MarketEntities db, Guid Guid)
        {
            // Soft-deleted schedules count as existing, which steers Save to Modify.
            return db.Horarios.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }
        /// <summary>
        /// List all the Horarios
        /// </summary>
        /// <returns></returns>
        public static List<Horarios> ListAll(Guid GuidEmpresa)
        {
            List<Horarios> oListHorarios;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oListHorarios = ListAll(db, GuidEmpresa);
            }

            return oListHorarios;
        }
        /// <summary>
        /// List all the Horarios by Empresa
        /// </summary>
        /// <returns></returns>
        public static List<Horarios> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Filtered by company only; inactive schedules remain in the result.
            return db.Horarios.Where(p => p.GuidEmpresa == GuidEmpresa).ToList();
        }
        #endregion

        #region Modifiers
        /// <summary>
        /// Insert the Horarios
        /// </summary>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(Horarios Horario, Guid GuidUsuario)
        {
            Guid horariosGuid;
            
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                horariosGuid = Create(db, Horario, GuidUsuario);
                // Required because Create(db, ...) only adds the entity to the context.
                db.SaveChanges();
            }

            return horariosGuid;
        }
        /// <summary>
        /// Insert the Horarios using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(MarketEntities db, Horarios Horario, Guid GuidUsuario)
        {
            // Generates a key only when none was supplied, so a caller-chosen Guid is kept as
            // given.
            if (Horario.Guid == System.Guid.Empty)
                Horario.Guid = System.Guid.NewGuid();
            // New schedules always start active, and the creator is also the last modifier.
            Horario.Activo = true;
            Horario.GuidUsuarioAlta = GuidUsuario;
            // Database server time, so every audit stamp comes from one clock.
            Horario.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Horario.GuidUsuarioModif = GuidUsuario;
            Horario.FechaModif = Horario.FechaAlta;
            db.Horarios.Add(Horario);

            return Horario.Guid;
        }
        /// <summary>
        /// Update the Horarios
        /// </summary>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(Horarios Horario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Horario, GuidUsuario);
                db.SaveChanges();
            }

            return Horario.Guid;
        }
        /// <summary>
        /// Update the Horarios using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(MarketEntities db, Horarios Horario, Guid GuidUsuario)
        {
            // If this entity, or another with the same key, is already tracked, Attach throws and
            // the exception is ignored.
            try { db.Horarios.Attach(Horario); }
            catch { }

            Horario.GuidUsuarioModif = GuidUsuario;
            Horario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Forces a full-row update; unset properties on the object overwrite the stored
            // columns.
            db.Entry(Horario).State = System.Data.Entity.EntityState.Modified;

            return Horario.Guid;
        }
        /// <summary>
        /// Save a Horarios (Create If doesn't exist, Modify Otherwise)
        /// </summary>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(Horarios Horario, Guid GuidUsuario)
        {
            Guid horariosGuid;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                horariosGuid = Save(db, Horario, GuidUsuario);
                db.SaveChanges();
            }

            return horariosGuid;
        }
        /// <summary>
        /// Save a Horarios (Create If doesn't exist, Modify Otherwise) using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(MarketEntities db, Horarios Horario, Guid GuidUsuario )
        {
            // Upsert by Guid. An empty Guid normally reaches Create and gets a fresh key.
            return Exists(db, Horario.Guid) ? Modify(db, Horario, GuidUsuario) : Create(db, Horario, GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Horarios
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Horarios
        /// </summary>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Horarios Horario, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Horario, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Horarios using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Throws NullReferenceException when the Guid matches no schedule, because Find then
            // returns null.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Horarios using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Horario"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Horarios Horario, Guid GuidUsuario)
        {
            // Soft delete: the schedule is marked inactive and stamped with the deleting user and
            // server time.
            Horario.Activo = false;
            Horario.GuidUsuarioModif = GuidUsuario;
            Horario.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Horario.GuidUsuarioBaja = GuidUsuario;
            Horario.FechaBaja = Horario.FechaModif;
            // Full-row update, as in Modify.
            db.Entry(Horario).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
