/*
 * Keeps combo group rows ordered by a spaced Orden value and supports soft delete with audit
 * fields. Each wrapper opens a context with a 1800-second command timeout, delegates to the
 * overload that takes a context, and saves only on writes. The context overloads never call
 * SaveChanges, so several of them can be batched into one save. GetNextOrder and ListAll look only
 * at active rows, so deleted groups neither hold an order slot nor appear in lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ItemsCombosGruposDataAccess
    {
        #region Read/Find

        public static Items_Combos_Grupos Find(Guid Guid)
        {
            Items_Combos_Grupos Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = Find(Db, Guid);
            }

            return Response;
        }

        public static Items_Combos_Grupos Find(MarketEntities db, Guid Guid)
        {
            // Looks up by Guid without an Activo filter, so soft-deleted groups are found too.
            // Returns null when there is no match.
            return db.Items_Combos_Grupos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Counts inactive rows as well, which lets Save update a deleted group instead of
            // inserting a duplicate key.
            return db.Items_Combos_Grupos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static int GetNextOrder()
        {
            int Response;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = GetNextOrder(Db);
            }

            return Response;
        }

        /// <summary>
        /// Returns the highest Orden among active groups plus 10. With active orders 10, 20 and 30
        /// the result is 40. With no active group of positive order the result is 10. The spacing
        /// leaves room to place a group between two others.
        /// </summary>
        public static int GetNextOrder(MarketEntities db)
        {
            int Next = 0;

            // Max over zero rows yields no value, so this count check runs first. Once any active
            // Orden is above zero, the maximum is positive, and non-positive values cannot win it.
            if (db.Items_Combos_Grupos.Where(p => p.Activo && p.Orden > 0).Count() > 0)
            {
                Next = db.Items_Combos_Grupos.Where(p => p.Activo).Max(p => p.Orden);
            }

            return Next + 10;
        }

        #endregion Read/Find

        #region List

        public static List<Items_Combos_Grupos> ListAll()
        {
            List<Items_Combos_Grupos> Response = null;

            using (MarketEntities Db = new MarketEntities())
            {
                Db.Database.CommandTimeout = 30 * 60;
                Response = ListAll(Db);
            }

            return Response;
        }

        public static List<Items_Combos_Grupos> ListAll(MarketEntities db)
        {
            // Returns every active group, from all companies, in ascending Orden. Groups with
            // equal Orden come back in no set order.
            return db.Items_Combos_Grupos.Where(p => p.Activo).OrderBy(p => p.Orden).ToList();
        }

        #endregion List

        #region Create/Modify/Save

        public static Guid Create(Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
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
        /// Stages the insert only. An empty Guid is replaced with a new one, the row is made
        /// active, and the creation and modification fields share the user and one server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
        {
            if (ItemsPreferencia.Guid == Guid.Empty)
                ItemsPreferencia.Guid = Guid.NewGuid();

            ItemsPreferencia.Activo = true;
            ItemsPreferencia.GuidUsuarioAlta = GuidUsuario;
            ItemsPreferencia.FechaAlta = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            ItemsPreferencia.GuidUsuarioModif = GuidUsuario;
            ItemsPreferencia.FechaModif = ItemsPreferencia.FechaAlta;

            db.Items_Combos_Grupos.Add(ItemsPreferencia);
            return ItemsPreferencia.Guid;
        }


        public static Guid Modify(Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
        {
            using (MarketEntities Db = new MarketEntities())
            {

                Db.Database.CommandTimeout = 30 * 60;
                Modify(Db, ItemsPreferencia, GuidUsuario);

                Db.SaveChanges();
            }

            return ItemsPreferencia.Guid;

        }

        public static Guid Modify(MarketEntities db, Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
        {
            // An exception from Attach is swallowed, so the stamp and the state change still apply
            // to the instance.
            try { db.Items_Combos_Grupos.Attach(ItemsPreferencia); } catch { }

            ItemsPreferencia.GuidUsuarioModif = GuidUsuario;
            ItemsPreferencia.FechaModif = Market.Model.MarketDateTimeDataAccess.GetServerTime(db);

            // Marks every column as changed, so the following save overwrites the whole row with
            // this instance's values.
            db.Entry(ItemsPreferencia).State = System.Data.Entity.EntityState.Modified;

            return ItemsPreferencia.Guid;
        }


        public static Guid Save(Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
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

        public static Guid Save(MarketEntities db, Items_Combos_Grupos ItemsPreferencia, Guid GuidUsuario)
        {
            // Chooses by Guid only, active or not. A new group with Guid.Empty falls to Create and
            // receives its Guid there.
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

        public static void Delete(Items_Combos_Grupos Items_Codigos_Barra, Guid GuidUsuario)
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
        /// Deactivates the group instead of removing it, and records who and when in both the
        /// modification and the baja fields. It is not saved until the caller's SaveChanges.
        /// </summary>
        public static void Delete(MarketEntities db, Items_Combos_Grupos Items_Codigos_Barra, Guid GuidUsuario)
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
