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
    /// Static data access for Entidades_Proveedores_Tipos, keyed by the integer Id. Each overload
    /// without a MarketEntities argument opens its own context, sets a 1800-second command timeout
    /// and saves before returning; the overloads that take a context only stage changes, so the
    /// caller must call SaveChanges.
    /// </summary>
    public class EntidadesProveedoresTiposDataAccess
    {
        #region Getters
        /// <summary>
        /// Find the Entidades_Proveedores_Tipos by Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static Entidades_Proveedores_Tipos Find(Int32 Id)
        {
            Entidades_Proveedores_Tipos oEntidades_Proveedores_Tipos;

            using (MarketEntities db = new MarketEntities())
            {
                // 1800 seconds is thirty minutes per command, so a blocked query waits that long
                // before it fails.
                db.Database.CommandTimeout = 1800;
                oEntidades_Proveedores_Tipos = Find(db, Id);
            }

            return oEntidades_Proveedores_Tipos;
        }
        /// <summary>
        /// Find the Entidades_Proveedores_Tipos by Id using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static Entidades_Proveedores_Tipos Find(MarketEntities db, Int32 Id)
        {
            // Returns null when no row has this Id. Rows with Activo false are still returned,
            // because deletion here only marks the row.
            return db.Entidades_Proveedores_Tipos.Where(p => p.Id.Equals(Id)).FirstOrDefault();
        }
        /// <summary>
        /// Asserts if the Entidades_Proveedores_Tipos exist
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static Boolean Exists(Int32 Id)
        {
            Boolean oExists ;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oExists = Exists(db, Id);
            }

            return oExists;
        }
        /// <summary>
        /// Asserts if the Entidades_Proveedores_Tipos exist using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static Boolean Exists(MarketEntities db, Int32 Id)
        {
            // Counts every row with this Id, including soft-deleted ones, so Save treats a deleted
            // row as existing and modifies it.
            return db.Entidades_Proveedores_Tipos.Where(p => p.Id.Equals(Id)).Count() > 0;
        }
        /// <summary>
        /// List all the Entidades_Proveedores_Tipos
        /// </summary>
        /// <returns></returns>
        public static List<Entidades_Proveedores_Tipos> ListAll()
        {
            List<Entidades_Proveedores_Tipos> oListEntidades_Proveedores_Tipos;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oListEntidades_Proveedores_Tipos = ListAll(db);
            }

            return oListEntidades_Proveedores_Tipos;
        }
        /// <summary>
        /// List all the Entidades_Proveedores_Tipos
        /// </summary>
        /// <returns></returns>
        public static List<Entidades_Proveedores_Tipos> ListAll(MarketEntities db)
        {
            // Returns active and soft-deleted rows alike, unfiltered and in no set order.
            return db.Entidades_Proveedores_Tipos.ToList();
        }
        #endregion

        #region Modifiers
        /// <summary>
        /// Insert the Entidades_Proveedores_Tipos
        /// </summary>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Create(Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario)
        {
            int entidades_Proveedores_TiposId;
            
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                entidades_Proveedores_TiposId = Create(db, EntidadesProveedoresTipo, GuidUsuario);
                // Create(db, ...) only adds the entity to the context; nothing reaches the
                // database until this SaveChanges.
                db.SaveChanges();
                entidades_Proveedores_TiposId = EntidadesProveedoresTipo.Id;
            }

            // This value is read from the entity after SaveChanges, so it holds the saved key.
            return entidades_Proveedores_TiposId;
        }
        /// <summary>
        /// Insert the Entidades_Proveedores_Tipos using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Create(MarketEntities db, Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario)
        {
            // New rows always start active, and the creating user is also recorded as the last
            // modifier.
            EntidadesProveedoresTipo.Activo = true;
            EntidadesProveedoresTipo.GuidUsuarioAlta = GuidUsuario;
            // The time comes from the database server, not the local clock, so audit times agree
            // across client machines.
            EntidadesProveedoresTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesProveedoresTipo.GuidUsuarioModif = GuidUsuario;
            // Copied rather than read again, so the creation and modification times are exactly
            // equal on a new row.
            EntidadesProveedoresTipo.FechaModif = EntidadesProveedoresTipo.FechaAlta;
            db.Entidades_Proveedores_Tipos.Add(EntidadesProveedoresTipo);

            // Read before any save; see the note in the overload without a context.
            return EntidadesProveedoresTipo.Id;
        }
        /// <summary>
        /// Update the Entidades_Proveedores_Tipos
        /// </summary>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Modify(Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesProveedoresTipo, GuidUsuario);
                db.SaveChanges();
            }

            return EntidadesProveedoresTipo.Id;
        }
        /// <summary>
        /// Update the Entidades_Proveedores_Tipos using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Modify(MarketEntities db, Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario)
        {
            // Attach throws when an entity with the same key is already tracked by this context,
            // and that exception is swallowed. Any other failure from Attach is silenced too.
            try { db.Entidades_Proveedores_Tipos.Attach(EntidadesProveedoresTipo); }
            catch { }

            EntidadesProveedoresTipo.GuidUsuarioModif = GuidUsuario;
            EntidadesProveedoresTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking the entry Modified writes every mapped column on save, so fields the caller
            // left unset overwrite stored values, including Activo and the creation fields.
            db.Entry(EntidadesProveedoresTipo).State = System.Data.Entity.EntityState.Modified;

            return EntidadesProveedoresTipo.Id;
        }
        /// <summary>
        /// Save a Entidades_Proveedores_Tipos (Create If doesn't exist, Modify Otherwise)
        /// </summary>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Save(Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario)
        {
            int entidades_Proveedores_TiposId;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                entidades_Proveedores_TiposId = Save(db, EntidadesProveedoresTipo, GuidUsuario);
                db.SaveChanges();
                entidades_Proveedores_TiposId = EntidadesProveedoresTipo.Id;
            }

            return entidades_Proveedores_TiposId;
        }
        /// <summary>
        /// Save a Entidades_Proveedores_Tipos (Create If doesn't exist, Modify Otherwise) using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="EntidadesProveedoresTipo"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static int Save(MarketEntities db, Entidades_Proveedores_Tipos EntidadesProveedoresTipo, Guid GuidUsuario )
        {
            // Upsert on Id. A new entity whose Id equals an existing row's updates that row
            // instead of inserting a new one, and the check and the write are two separate round
            // trips.
            return Exists(db, EntidadesProveedoresTipo.Id) ? Modify(db, EntidadesProveedoresTipo, GuidUsuario) : Create(db, EntidadesProveedoresTipo, GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Entidades_Proveedores_Tipos
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Int32 Id, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Id, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Entidades_Proveedores_Tipos
        /// </summary>
        /// <param name="Entidades_Proveedores_Tipo"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Entidades_Proveedores_Tipos Entidades_Proveedores_Tipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Proveedores_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Entidades_Proveedores_Tipos using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Id"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Int32 Id, Guid GuidUsuario)
        {
            // Find returns null for an unknown Id, which makes the next Delete throw
            // NullReferenceException.
            Delete(db, Find(db, Id), GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Entidades_Proveedores_Tipos using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Entidades_Proveedores_Tipo"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Entidades_Proveedores_Tipos Entidades_Proveedores_Tipo, Guid GuidUsuario)
        {
            // Soft delete: the row stays in the table, is marked inactive and gets the deleting
            // user and time.
            Entidades_Proveedores_Tipo.Activo = false;
            Entidades_Proveedores_Tipo.GuidUsuarioModif = GuidUsuario;
            Entidades_Proveedores_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Proveedores_Tipo.GuidUsuarioBaja = GuidUsuario;
            // Shares the modification timestamp so both fields record the same instant.
            Entidades_Proveedores_Tipo.FechaBaja = Entidades_Proveedores_Tipo.FechaModif;
            // As in Modify, every column is written, so a detached entity passed in replaces the
            // whole stored row.
            db.Entry(Entidades_Proveedores_Tipo).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
