/*
 * Reads and writes rows of the Encuestas_Items set through the MarketEntities Entity Framework
 * context. Each operation has one overload that opens, configures and disposes its own context,
 * and one that works on a context the caller passes in. The self-contained writers call
 * SaveChanges after delegating, while the context-taking writers only stage inserts or updates for
 * a later commit. Save routes to Modify or Create depending on whether the Guid already exists,
 * and Delete deactivates a row and records the removal user and time without removing the row.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EncuestasItemsDataAccess
    {
        #region Find

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Encuestas_Items Find(Guid Guid)
        {
            Encuestas_Items oItem;
            using (MarketEntities db = new MarketEntities())
            {
                 // 30 * 60 = 1800 seconds, so a single command may run up to 30 minutes before it
                 // times out.
                 db.Database.CommandTimeout = 30 * 60;
                oItem = Find(db, Guid);
            }
            return oItem;
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Encuestas_Items Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault returns null when no row matches, and this overload does not filter
            // on Activo.
            return db.Encuestas_Items.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion Find

        #region Exists

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(Guid Guid)
        {
            bool bExists;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                bExists = Exists(db, Guid);
            }
            return bExists;
        }

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // True when at least one row has the Guid, including rows that Delete has deactivated.
            return db.Encuestas_Items.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion Exists

        #region ListAll
        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Encuestas_Items> ListAll()
        {
            List<Encuestas_Items> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAll(db);
            }
            return lista;
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Encuestas_Items> ListAll(MarketEntities db)
        {
            // Returns active and inactive rows alike.
            return db.Encuestas_Items.ToList();
        }

        #endregion ListAll

        #region Create
        /// <summary>
        /// Creates and commits in one context, returning the Guid the inner Create settled on.
        /// </summary>
        public static Guid Create(Encuestas_Items EncuestasItem,Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Create(db, EncuestasItem, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Encuestas_Items EncuestasItem, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced with a new Guid, and a caller-supplied key is kept.
            // Creation and last-change stamps get the same user and the same time from
            // MarketDateTimeDataAccess.GetServerTime.
            if (EncuestasItem.Guid == Guid.Empty) EncuestasItem.Guid = Guid.NewGuid();
            EncuestasItem.Activo = true;
            EncuestasItem.GuidUsuarioAlta = GuidUsuario;
            EncuestasItem.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EncuestasItem.GuidUsuarioModif = GuidUsuario;
            EncuestasItem.FechaModif = EncuestasItem.FechaAlta;

            // Staged only; the insert is written when the context runs SaveChanges.
            db.Encuestas_Items.Add(EncuestasItem);
            return EncuestasItem.Guid;
        }


        #endregion Create

        #region Modify

        public static Guid Modify(Encuestas_Items EncuestasItem, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Modify(db, EncuestasItem, GuidUsuario);
                db.SaveChanges();
            }
            // Returns the Guid the object already had, because Modify leaves it as is.
            return EncuestasItem.Guid;
        }

        public static Guid Modify(MarketEntities db, Encuestas_Items EncuestasItem, Guid GuidUsuario)
        {
            try
            {
                // An exception thrown by Attach is discarded, and the method continues to set the
                // stamps and the entity state.
                db.Encuestas_Items.Attach(EncuestasItem);
            }
            catch { }
            EncuestasItem.GuidUsuarioModif = GuidUsuario;
            EncuestasItem.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // With the state set to Modified, SaveChanges writes every mapped column from this
            // object, including the Alta fields, so the object must carry their stored values.
            db.Entry(EncuestasItem).State  = EntityState.Modified;

            return EncuestasItem.Guid;
        }

        #endregion Modify

        #region Save
        public static Guid Save(Encuestas_Items EncuestasItem, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, EncuestasItem, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Encuestas_Items EncuestasItem, Guid GuidUsuario)
        {
            // An item with Guid.Empty normally finds no row, goes to Create and comes back with a
            // newly generated Guid. An item whose Guid matches a row is updated in place.
            if (Exists(db, EncuestasItem.Guid))
                return Modify(db, EncuestasItem, GuidUsuario);
            else
                return Create(db, EncuestasItem, GuidUsuario);
        }

        #endregion Save

        #region Delete

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Encuestas_Items Encuestas_Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Encuestas_Item, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the overload below then sets properties
            // on that null value.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Encuestas_Items Encuestas_Item, Guid GuidUsuario)
        {
            // Soft delete: Activo becomes false and the baja stamps share FechaModif's time. The
            // row stays and is still returned by ListAll and Exists.
            Encuestas_Item.Activo = false;
            Encuestas_Item.GuidUsuarioModif = GuidUsuario;
            Encuestas_Item.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Encuestas_Item.GuidUsuarioBaja = GuidUsuario;
            Encuestas_Item.FechaBaja = Encuestas_Item.FechaModif;

            // Only marks the update; the commit belongs to whoever owns the context.
            db.Entry(Encuestas_Item).State = EntityState.Modified;
        }

        #endregion Delete
    }
}
