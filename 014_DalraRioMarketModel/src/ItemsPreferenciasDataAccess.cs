/*
 * Stores preference rows for items with audit fields and soft delete. Each wrapper opens its own
 * context with a 30-minute command timeout, runs the context overload and, for writes, saves
 * before disposing. Context overloads only query or stage changes, so the caller decides when
 * SaveChanges runs. Create and Save assign a Guid when it is empty. ListAll filters by item only,
 * so it returns deleted preferences along with active ones, while Delete merely flags a row
 * inactive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsPreferenciasDataAccess
    {
        #region Read/Find

        public static Items_Preferencias Find(Guid Guid)
        {
            Items_Preferencias Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Find(Db, Guid);
            }

            return Response;
        }

        public static Items_Preferencias Find(MarketEntities db, Guid Guid)
        {
            // Searches by Guid with no Activo filter and returns null when the row is absent.
            // Entities from the wrapper come from a disposed context, so they are detached.
            return db.Items_Preferencias.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Counts active and inactive rows alike, so Save updates a soft-deleted preference
            // rather than inserting it again.
            return db.Items_Preferencias.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion Read/Find

        #region List

        public static List<Items_Preferencias> ListAll(Guid GuidItem)
        {
            List<Items_Preferencias> Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = ListAll(Db, GuidItem);
            }

            return Response;
        }

        public static List<Items_Preferencias> ListAll(MarketEntities db, Guid GuidItem)
        {
            // There is no Activo test here, so soft-deleted preferences of the item are returned
            // too. Callers must check Activo themselves when only live rows matter.
            return db.Items_Preferencias.Where(p => p.GuidItem == GuidItem).ToList();
        }
        #endregion List

        #region Create/Modify/Save

        public static Guid Create(Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Create(Db, ItemsPreferencia, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;

        }

        /// <summary>
        /// Stages an insert without saving. An empty Guid gets a new value, the row is made active,
        /// and the creation and modification fields receive the same user and one server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            if (ItemsPreferencia.Guid == Guid.Empty)
                ItemsPreferencia.Guid = Guid.NewGuid();

            ItemsPreferencia.Activo = true;
            ItemsPreferencia.GuidUsuarioAlta = GuidUsuario;
            ItemsPreferencia.FechaAlta = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            ItemsPreferencia.GuidUsuarioModif = GuidUsuario;
            ItemsPreferencia.FechaModif = ItemsPreferencia.FechaAlta;

            db.Items_Preferencias.Add(ItemsPreferencia);
            return ItemsPreferencia.Guid;
        }


        public static Guid Modify(Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Modify(Db, ItemsPreferencia, GuidUsuario);

                Db.SaveChanges();
            }

            return ItemsPreferencia.Guid;

        }

        public static Guid Modify(MarketEntities db, Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            // Any exception from Attach is caught and dropped, so the method still stamps the row
            // and marks it Modified.
            try { db.Items_Preferencias.Attach(ItemsPreferencia); } catch { }

            ItemsPreferencia.GuidUsuarioModif = GuidUsuario;
            ItemsPreferencia.FechaModif = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            // The Modified state sends all mapped columns in the update, overwriting the stored
            // row with this instance.
            db.Entry(ItemsPreferencia).State = System.Data.Entity.EntityState.Modified;

            return ItemsPreferencia.Guid;
        }


        public static Guid Save(Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            Guid Response = Guid.Empty;

            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Response = Save(Db, ItemsPreferencia, GuidUsuario);

                Db.SaveChanges();
            }

            return Response;
        }

        public static Guid Save(MarketEntities db, Items_Preferencias ItemsPreferencia, Guid GuidUsuario)
        {
            // Routes by Guid: an existing row, active or not, is modified, and a missing one is
            // created. A Guid.Empty entity normally becomes a create with a fresh Guid.
            if (Exists(db, ItemsPreferencia.Guid))
                return Modify(db, ItemsPreferencia, GuidUsuario);
            else
                return Create(db, ItemsPreferencia, GuidUsuario);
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

        public static void Delete(Items_Preferencias Items_Codigos_Barra, Guid GuidUsuario)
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
        /// The preference is kept but marked inactive, with FechaBaja copied from FechaModif so
        /// both reflect one server time. Nothing is written until the caller saves.
        /// </summary>
        public static void Delete(MarketEntities db, Items_Preferencias Items_Codigos_Barra, Guid GuidUsuario)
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
