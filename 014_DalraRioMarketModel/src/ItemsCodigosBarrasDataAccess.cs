/*
 * Reads and writes item barcode rows through the MarketEntities context as soft-deleted, audited
 * records. Each operation has two forms. One opens its own context with a 30-minute command
 * timeout, calls the context form and, for writes, saves before disposing. The context form only
 * queries or stages changes and leaves SaveChanges to the caller. Writes stamp the user and a
 * server time from MarketDateTimeDataAccess.GetServerTime. The authenticated Create clears
 * Principal on an item's earlier codes before adding the new code as Principal, and that flag is
 * what GetCodBarras looks up.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsCodigosBarrasDataAccess
    {
        #region Read/Find

        /// <summary>
        /// Returns the row with this Guid, active or not, or null. Its context is disposed before
        /// return, so the entity is detached and its changes reach the database only through Modify
        /// or Save.
        /// </summary>
        public static Items_Codigos_Barras Find(Guid Guid)
        {
            Items_Codigos_Barras Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 30 * 60 gives each command 1800 seconds.
                Db.Database.CommandTimeout = 30 * 60;
                Response = Find(Db, Guid);
            }

            return Response;
        }

        public static Items_Codigos_Barras Find(MarketEntities db, Guid Guid)
        {
            return db.Items_Codigos_Barras.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Guid GetGuidItem(string CodBarras)
        {
            Guid Response;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = GetGuidItem(Db, CodBarras);
            }

            return Response;
        }

        /// <summary>
        /// Only active rows with exactly this code count. The result is the owning item's Guid, or
        /// Guid.Empty when nothing matches, so callers test for Guid.Empty rather than null. If
        /// several active rows share the code, unordered FirstOrDefault picks any one of them.
        /// </summary>
        public static Guid GetGuidItem(MarketEntities db, string CodBarras)
        {
            Items_Codigos_Barras Item = (from p in db.Items_Codigos_Barras
                                        where (p.Activo && p.CodigoBarra.Equals(CodBarras))
                                        select p).FirstOrDefault();

            return (Item != null) ? Item.GuidItem : Guid.Empty;
        }

        public static string GetCodBarras(Guid GuidItem, bool bCreateNew = false)
        {
            string Response;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = GetCodBarras(Db, GuidItem, bCreateNew);
            }

            return Response;
        }

        /// <summary>
        /// Only an active row flagged Principal counts. When there is none and bCreateNew is set, a
        /// code is derived from the item Guid but is not stored.
        /// </summary>
        public static string GetCodBarras(MarketEntities db, Guid GuidItem, bool bCreateNew = false)
        {
            Items_Codigos_Barras Item = (from p in db.Items_Codigos_Barras
                                           where (p.Activo && p.Principal && p.GuidItem.Equals(GuidItem))
                                           select p).FirstOrDefault();

            // Guid.ToString() gives 36 characters in 8-4-4-4-12 form, so Substring(24, 12) is the
            // last group: 0f8fad5b-d9cb-469f-a165-70867728950e yields 70867728950e. Without
            // bCreateNew the result is an empty string.
            return (Item != null) ? Item.CodigoBarra : ((bCreateNew) ? GuidItem.ToString().Substring(24, 12) : string.Empty);
        }


        public static bool Exists(Guid Guid)
        {
            bool Response = false;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Exists(Db, Guid);
            }

            return Response;
        }

        /// <summary>
        /// Matches on Guid alone, inactive rows included. Save relies on this to update a
        /// soft-deleted row rather than insert it again.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Items_Codigos_Barras.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static bool Exists(Guid GuidItem, string CodBarras)
        {
            bool Response = false;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Exists(Db, GuidItem, CodBarras);
            }

            return Response;
        }

        /// <summary>
        /// Unlike the Guid check, this counts only active rows whose code and item both match.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid GuidItem, string CodBarras)
        {
            return (from p in db.Items_Codigos_Barras
                    where( p.Activo && p.CodigoBarra.Equals(CodBarras) && 
                            p.GuidItem.Equals(GuidItem)
                        )
                    select p).Count() > 0;
        }

        #endregion Read/Find


        #region List

        public static List<Items_Codigos_Barras> ListAll(Guid GuidItem)
        {
            List<Items_Codigos_Barras> Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = ListAll(Db, GuidItem);
            }

            return Response;
        }

        /// <summary>
        /// Returns the item's active codes, Principal or not, in no set order. An item with none
        /// gives an empty list.
        /// </summary>
        public static List<Items_Codigos_Barras> ListAll(MarketEntities db, Guid GuidItem)
        {
            return db.Items_Codigos_Barras.Where(p => p.Activo && p.GuidItem == GuidItem).ToList();
        }

        #endregion List

        #region Create/Modify/Save

        /// <summary>
        /// The demotions and the insert share one context, so the single SaveChanges commits them
        /// together. The new entity has an empty Guid, so Create assigns and returns a fresh one.
        /// </summary>
        public static Guid Create(AutenticacionEnt Autenticacion, Guid GuidItem, string CodigoBarra)
        {
            Items_Codigos_Barras ItemsCodigosBarra = new Items_Codigos_Barras();
            ItemsCodigosBarra.GuidEmpresa = Autenticacion.GuidEmpresa;
            ItemsCodigosBarra.GuidItem = GuidItem;
            ItemsCodigosBarra.CodigoBarra = CodigoBarra;
            ItemsCodigosBarra.Principal = true;

            Guid Response;
            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;

                // The filter has no Activo test, so inactive rows still flagged Principal are
                // cleared too. Each goes through Modify to get its audit stamp.
                foreach(Items_Codigos_Barras OldItemsCodigosBarra in Db.Items_Codigos_Barras.Where(p => p.GuidItem == GuidItem && p.Principal))
                {
                    OldItemsCodigosBarra.Principal = false;
                    Modify(Db, OldItemsCodigosBarra, Autenticacion.GuidUsuario);
                }

                Response = Create(Db, ItemsCodigosBarra, Autenticacion.GuidUsuario);

                Db.SaveChanges();
            }

            return Response;
        }

        public static Guid Create(Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Create(Db, ItemsCodigosBarra, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;

        }

        /// <summary>
        /// Stages an insert without saving. A Guid supplied by the caller is kept and an empty one
        /// is replaced. The row is forced active, and the creation and modification fields get the
        /// same user and the same server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            if (ItemsCodigosBarra.Guid == Guid.Empty)
                ItemsCodigosBarra.Guid = Guid.NewGuid();

            ItemsCodigosBarra.Activo = true;
            ItemsCodigosBarra.GuidUsuarioAlta = GuidUsuario;
            ItemsCodigosBarra.FechaAlta = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            ItemsCodigosBarra.GuidUsuarioModif = GuidUsuario;
            ItemsCodigosBarra.FechaModif = ItemsCodigosBarra.FechaAlta;

            db.Items_Codigos_Barras.Add(ItemsCodigosBarra);
            return ItemsCodigosBarra.Guid;
        }


        public static Guid Modify(Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Modify(Db, ItemsCodigosBarra, GuidUsuario);

                Db.SaveChanges();
            }

            return ItemsCodigosBarra.Guid;

        }

        public static Guid Modify(MarketEntities db, Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            // Any exception from Attach is caught and ignored, so the audit stamp and the Modified
            // state are applied either way.
            try { db.Items_Codigos_Barras.Attach(ItemsCodigosBarra); } catch { }

            ItemsCodigosBarra.GuidUsuarioModif = GuidUsuario;
            ItemsCodigosBarra.FechaModif = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            // Modified state makes SaveChanges write every mapped column, so the instance must
            // carry all current values, not only the changed ones.
            db.Entry(ItemsCodigosBarra).State = System.Data.Entity.EntityState.Modified;

            return ItemsCodigosBarra.Guid;
        }


        public static Guid Save(Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Save(Db, ItemsCodigosBarra, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;
        }

        /// <summary>
        /// A row with this Guid, active or not, is updated, and anything else is inserted. An
        /// entity with Guid.Empty therefore normally reaches Create and gets a new Guid.
        /// </summary>
        public static Guid Save(MarketEntities db, Items_Codigos_Barras ItemsCodigosBarra, Guid GuidUsuario)
        {
            if (Exists(db, ItemsCodigosBarra.Guid))
                return Modify(db, ItemsCodigosBarra, GuidUsuario);
            else
                return Create(db, ItemsCodigosBarra, GuidUsuario);
        }

        #endregion Create/Modify/Save

        #region Delete

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Delete(Db, Guid, GuidUsuario);

                Db.SaveChanges();
            }

        }

        public static void Delete(Items_Codigos_Barras Items_Codigos_Barra, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Delete(Db, Items_Codigos_Barra, GuidUsuario);

                Db.SaveChanges();
            }

        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays and is flagged inactive. FechaBaja is set equal to
        /// FechaModif, so both record one server time. Setting the entry state also attaches an
        /// untracked instance to this context.
        /// </summary>
        public static void Delete(MarketEntities db, Items_Codigos_Barras Items_Codigos_Barra, Guid GuidUsuario)
        {

            Items_Codigos_Barra.Activo = false;

            Items_Codigos_Barra.GuidUsuarioModif = GuidUsuario;
            Items_Codigos_Barra.FechaModif = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            Items_Codigos_Barra.GuidUsuarioBaja = GuidUsuario;
            Items_Codigos_Barra.FechaBaja = Items_Codigos_Barra.FechaModif;

            db.Entry(Items_Codigos_Barra).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion Delete
    }
}
