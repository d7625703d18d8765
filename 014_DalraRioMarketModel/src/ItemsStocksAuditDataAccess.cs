/*
 * Records and reads stock-audit entries (Items_Stocks_Audit) through the MarketEntities context.
 * Entries are only added and queried here. Create assigns a Guid if needed and stamps the creating
 * user and server time. The listing overloads return either the whole table or the entries of one
 * GuidComprobanteDetalle. Self-contained overloads open a context with a 30-minute timeout and
 * save, while context-taking overloads stage work for the caller's SaveChanges.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsStocksAuditDataAccess
    {
        #region Gets y Finds
        public static Items_Stocks_Audit Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Items_Stocks_Audit Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no entry has this Guid.
            return db.Items_Stocks_Audit.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            return db.Items_Stocks_Audit.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Items_Stocks_Audit> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Items_Stocks_Audit> ListAll(MarketEntities db)
        {
            // Loads the whole table with no filter, so the result grows with every audit entry
            // written.
            return db.Items_Stocks_Audit.ToList();
        }

        public static List<Items_Stocks_Audit> ListAll(Guid GuidComprobanteDetalle)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidComprobanteDetalle);
            }
        }

        public static List<Items_Stocks_Audit> ListAll(MarketEntities db, Guid GuidComprobanteDetalle)
        {
            // Returns an empty list when no entry belongs to the given GuidComprobanteDetalle.
            return db.Items_Stocks_Audit.Where(p => p.GuidComprobanteDetalle == GuidComprobanteDetalle).ToList();
        }
        #endregion

        #region Creates, Modifies, Saves y Deletes
        public static Guid Create(Items_Stocks_Audit ItemsStocksAudit, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, ItemsStocksAudit, GuidUsuario);
                // Create only stages the Add; SaveChanges here writes the entry before the context
                // is disposed.
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Items_Stocks_Audit ItemsStocksAudit, Guid GuidUsuario)
        {
            // A non-empty Guid set by the caller is kept; only Guid.Empty gets a newly generated
            // key.
            if (ItemsStocksAudit.Guid == Guid.Empty)
                ItemsStocksAudit.Guid = Guid.NewGuid();

            ItemsStocksAudit.GuidUsuarioAlta = GuidUsuario;
            // Only the creating user and server time are stamped; Activo and the modification
            // fields are left as the caller set them.
            ItemsStocksAudit.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            db.Items_Stocks_Audit.Add(ItemsStocksAudit);

            return ItemsStocksAudit.Guid;
        }
        #endregion
    }
}
