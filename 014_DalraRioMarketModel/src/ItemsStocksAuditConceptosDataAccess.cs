/*
 * Reads and adds stock-audit concept rows (Items_Stocks_Audit_Conceptos), which are keyed by an
 * int Id rather than a Guid. Each lookup has a self-contained overload with its own context and
 * 30-minute timeout, plus one that runs in a caller's context. Creation only adds the row, with no
 * audit fields or defaults set.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsStocksAuditConceptosDataAccess
    {
        #region Gets y Finds
        public static Items_Stocks_Audit_Conceptos Find(int Id)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Items_Stocks_Audit_Conceptos Find(MarketEntities db, int Id)
        {
            // Returns null when no concept has this Id.
            return db.Items_Stocks_Audit_Conceptos.FirstOrDefault(p => p.Id.Equals(Id));
        }

        public static bool Exists(int Id)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Id);
            }
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // Count() > 0 runs as a count query in the database.
            return db.Items_Stocks_Audit_Conceptos.Where(p => p.Id.Equals(Id)).Count() > 0;
        }

        public static List<Items_Stocks_Audit_Conceptos> ListAll(bool bSoloManual = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, bSoloManual);
            }
        }

        public static List<Items_Stocks_Audit_Conceptos> ListAll(MarketEntities db, bool bSoloManual = false)
        {
            // bSoloManual defaults to false, which returns every concept; true keeps only those
            // with Manual set.
            return db.Items_Stocks_Audit_Conceptos.Where(p => (!bSoloManual || p.Manual)).ToList();
        }
        #endregion

        #region Creates, Modifies, Saves y Deletes
        public static int Create(Items_Stocks_Audit_Conceptos ItemsStocksAuditConcepto, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The Id is read before SaveChanges, so the value returned is whatever Id the
                // entity held when it was added.
                var id = Create(db, ItemsStocksAuditConcepto, GuidUsuario);
                db.SaveChanges();
                return id;
            }
        }

        public static int Create(MarketEntities db, Items_Stocks_Audit_Conceptos ItemsStocksAuditConcepto, Guid GuidUsuario)
        {
            // Nothing is assigned before the Add, so the entity is stored exactly as the caller
            // built it, Id included.
            db.Items_Stocks_Audit_Conceptos.Add(ItemsStocksAuditConcepto);
            return ItemsStocksAuditConcepto.Id;
        }
        #endregion
    }
}
