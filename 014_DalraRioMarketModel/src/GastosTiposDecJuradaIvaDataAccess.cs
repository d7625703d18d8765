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
    /// Static data access for Gastos_Tipos_Dec_Jurada_Iva, keyed by Guid. Overloads without a
    /// context open one, use a 1800-second timeout and save before returning; overloads that take a
    /// context leave SaveChanges to the caller.
    /// </summary>
    public class GastosTiposDecJuradaIvaDataAccess
    {
        #region Getters
        /// <summary>
        /// Find the Gastos_Tipos_Dec_Jurada_Iva by Guid
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Gastos_Tipos_Dec_Jurada_Iva Find(Guid Guid)
        {
            Gastos_Tipos_Dec_Jurada_Iva oGastos_Tipos_Dec_Jurada_Iva;

            using (MarketEntities db = new MarketEntities())
            {
                // Thirty-minute command timeout, the same as every operation in this layer.
                db.Database.CommandTimeout = 1800;
                oGastos_Tipos_Dec_Jurada_Iva = Find(db, Guid);
            }

            return oGastos_Tipos_Dec_Jurada_Iva;
        }
        /// <summary>
        /// Find the Gastos_Tipos_Dec_Jurada_Iva by Guid using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Gastos_Tipos_Dec_Jurada_Iva Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row matches. Soft-deleted rows are returned as well.
            return db.Gastos_Tipos_Dec_Jurada_Iva.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }
        /// <summary>
        /// Asserts if the Gastos_Tipos_Dec_Jurada_Iva exist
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
        /// Asserts if the Gastos_Tipos_Dec_Jurada_Iva exist using some MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public static Boolean Exists(MarketEntities db, Guid Guid)
        {
            // Soft-deleted rows count as existing, so Save modifies them instead of inserting.
            return db.Gastos_Tipos_Dec_Jurada_Iva.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }
        /// <summary>
        /// List all the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <returns></returns>
        public static List<Gastos_Tipos_Dec_Jurada_Iva> ListAll()
        {
            List<Gastos_Tipos_Dec_Jurada_Iva> oListGastos_Tipos_Dec_Jurada_Iva;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oListGastos_Tipos_Dec_Jurada_Iva = ListAll(db);
            }

            return oListGastos_Tipos_Dec_Jurada_Iva;
        }
        /// <summary>
        /// List all the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <returns></returns>
        public static List<Gastos_Tipos_Dec_Jurada_Iva> ListAll(MarketEntities db)
        {
            // Includes inactive rows and is not filtered by company.
            return db.Gastos_Tipos_Dec_Jurada_Iva.ToList();
        }
        #endregion

        #region Modifiers
        /// <summary>
        /// Insert the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario)
        {
            Guid gastos_Tipos_Dec_Jurada_IvaGuid;
            
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                gastos_Tipos_Dec_Jurada_IvaGuid = Create(db, GastosTiposDecJuradaIva, GuidUsuario);
                // Create(db, ...) only stages the insert; this call writes it.
                db.SaveChanges();
            }

            // Unlike an integer key, the Guid is assigned before saving, so the returned value is
            // the final key.
            return gastos_Tipos_Dec_Jurada_IvaGuid;
        }
        /// <summary>
        /// Insert the Gastos_Tipos_Dec_Jurada_Iva using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Create(MarketEntities db, Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario)
        {
            // An empty Guid means the caller set no key. One is generated so the returned key is
            // known before saving.
            if (GastosTiposDecJuradaIva.Guid == System.Guid.Empty)
                GastosTiposDecJuradaIva.Guid = System.Guid.NewGuid();
            // New rows always start active, with the creator recorded as the last modifier too.
            GastosTiposDecJuradaIva.Activo = true;
            GastosTiposDecJuradaIva.GuidUsuarioAlta = GuidUsuario;
            // Server time keeps audit stamps on one clock whatever the client's local time is.
            GastosTiposDecJuradaIva.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            GastosTiposDecJuradaIva.GuidUsuarioModif = GuidUsuario;
            // Copied so creation and modification stamps are identical on insert.
            GastosTiposDecJuradaIva.FechaModif = GastosTiposDecJuradaIva.FechaAlta;
            db.Gastos_Tipos_Dec_Jurada_Iva.Add(GastosTiposDecJuradaIva);

            return GastosTiposDecJuradaIva.Guid;
        }
        /// <summary>
        /// Update the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, GastosTiposDecJuradaIva, GuidUsuario);
                db.SaveChanges();
            }

            return GastosTiposDecJuradaIva.Guid;
        }
        /// <summary>
        /// Update the Gastos_Tipos_Dec_Jurada_Iva using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Modify(MarketEntities db, Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario)
        {
            // A duplicate-tracking exception, or any other exception from Attach, is swallowed;
            // execution goes on to mark the entry Modified.
            try { db.Gastos_Tipos_Dec_Jurada_Iva.Attach(GastosTiposDecJuradaIva); }
            catch { }

            GastosTiposDecJuradaIva.GuidUsuarioModif = GuidUsuario;
            GastosTiposDecJuradaIva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Modified state updates all columns, so the object passed in must carry every stored
            // value, including Activo and the creation audit fields.
            db.Entry(GastosTiposDecJuradaIva).State = System.Data.Entity.EntityState.Modified;

            return GastosTiposDecJuradaIva.Guid;
        }
        /// <summary>
        /// Save a Gastos_Tipos_Dec_Jurada_Iva (Create If doesn't exist, Modify Otherwise)
        /// </summary>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario)
        {
            Guid gastos_Tipos_Dec_Jurada_IvaGuid;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                gastos_Tipos_Dec_Jurada_IvaGuid = Save(db, GastosTiposDecJuradaIva, GuidUsuario);
                db.SaveChanges();
            }

            return gastos_Tipos_Dec_Jurada_IvaGuid;
        }
        /// <summary>
        /// Save a Gastos_Tipos_Dec_Jurada_Iva (Create If doesn't exist, Modify Otherwise) using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="GastosTiposDecJuradaIva"></param>
        /// <param name="GuidUsuario"></param>
        /// <returns></returns>
        public static Guid Save(MarketEntities db, Gastos_Tipos_Dec_Jurada_Iva GastosTiposDecJuradaIva, Guid GuidUsuario )
        {
            // Upsert by Guid. An empty Guid normally matches no row, so it reaches Create, which
            // assigns a new Guid. The existence check and the write are two separate round trips.
            return Exists(db, GastosTiposDecJuradaIva.Guid) ? Modify(db, GastosTiposDecJuradaIva, GuidUsuario) : Create(db, GastosTiposDecJuradaIva, GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Staging and saving run in one context, so the lookup and the update are saved
                // together.
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Gastos_Tipos_Dec_Jurada_Iva
        /// </summary>
        /// <param name="Gastos_Tipos_Dec_Jurada_Iva"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(Gastos_Tipos_Dec_Jurada_Iva Gastos_Tipos_Dec_Jurada_Iva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Gastos_Tipos_Dec_Jurada_Iva, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Update Data to Delete the Gastos_Tipos_Dec_Jurada_Iva using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Guid"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid makes Find return null, and the following Delete throws
            // NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// Update Data to Delete the Gastos_Tipos_Dec_Jurada_Iva using some specific MarketEntities Context
        /// </summary>
        /// <param name="db"></param>
        /// <param name="Gastos_Tipos_Dec_Jurada_Iva"></param>
        /// <param name="GuidUsuario"></param>
        public static void Delete(MarketEntities db, Gastos_Tipos_Dec_Jurada_Iva Gastos_Tipos_Dec_Jurada_Iva, Guid GuidUsuario)
        {
            // Soft delete: the row is kept but marked inactive, with the deleting user and time
            // recorded.
            Gastos_Tipos_Dec_Jurada_Iva.Activo = false;
            Gastos_Tipos_Dec_Jurada_Iva.GuidUsuarioModif = GuidUsuario;
            Gastos_Tipos_Dec_Jurada_Iva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Gastos_Tipos_Dec_Jurada_Iva.GuidUsuarioBaja = GuidUsuario;
            // The deletion time equals the modification time set just above.
            Gastos_Tipos_Dec_Jurada_Iva.FechaBaja = Gastos_Tipos_Dec_Jurada_Iva.FechaModif;
            // Every column is written on save, so a stale detached object passed in overwrites
            // newer stored values.
            db.Entry(Gastos_Tipos_Dec_Jurada_Iva).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
