/*
 * Reads scale barcode rows (Items_Codigos_Balanzas) and never writes. Each operation has two
 * overloads. One opens its own MarketEntities context with an 1800-second command timeout and
 * delegates to the other. The other runs the query on a context the caller supplies, so several
 * reads can share one connection.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using DalraRio.Market.Entities;


namespace DalraRio.Market.Model
{
    public class ItemsBarrasBalanzasDataAccess
    {
        #region Find

        #region No DB parameter

        public static Items_Codigos_Balanzas Find(int DigitoId)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // The context is disposed on return, so the returned entity is no longer tracked
                // by any context.
                return Find(db, DigitoId);
            }
        }
        #endregion

        #region DB parameter

        public static Items_Codigos_Balanzas Find(MarketEntities db, int DigitoId)
        {
            // FirstOrDefault gives null when no row has this DigitoId, and the first match when
            // several do.
            return db.Items_Codigos_Balanzas.Where(p => p.DigitoId.Equals(DigitoId)).FirstOrDefault();
        }

        #endregion

        #endregion

        #region Exists

        #region No DB parameter

        public static bool Exists(Guid Secuencia)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return Exists(db, Secuencia);
            }
        }

        #endregion

        #region DB parameter

        public static bool Exists(MarketEntities db, Guid Secuencia)
        {
            // True when at least one row carries this Secuencia; the count is computed by the
            // database.
            return db.Items_Codigos_Balanzas.Where(p => p.Secuencia.Equals(Secuencia)).Count() > 0;
        }

        #endregion

        #endregion

        #region ListAll

        #region No DB parameter

        public static List<Items_Codigos_Balanzas> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db);
            }
        }

        #endregion

        #region DB parameter

        public static List<Items_Codigos_Balanzas> ListAll(MarketEntities db)
        {
            // Loads every row, with no filter or ordering.
            return db.Items_Codigos_Balanzas.ToList();
        }

        #endregion

        #endregion
   }
}
