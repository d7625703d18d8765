/*
 * Manages manufacturer rows (Items_Fabricantes), scoped by company through GuidEmpresa, via the
 * MarketEntities context. As with the warehouse class, each operation has a self-contained
 * overload that opens a context with a 30-minute timeout and saves. Each also has a context-taking
 * overload that only stages changes for the caller's SaveChanges. Listing can include inactive
 * rows, or return lightweight ItemsFabricanteEnt projections, optionally limited to rows with no
 * FechaEnviado. Create and Delete stamp audit fields from server time, Delete deactivates instead
 * of removing, and Save chooses Modify or Create by checking existence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class ItemsFabricantesDataAccess
    {
        #region Gets y Finds
        public static Items_Fabricantes Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Items_Fabricantes Find(MarketEntities db, Guid Guid)
        {            
            // Returns null when the Guid is unknown; inactive rows are found as well.
            return db.Items_Fabricantes.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            // Count() > 0 runs as a count query, so no rows are loaded just to test presence.
            return db.Items_Fabricantes.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Items_Fabricantes> ListAll(Guid GuidEmpresa, bool bSoloActivos = true)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, bSoloActivos);
            }
        }

        public static List<Items_Fabricantes> ListAll(MarketEntities db, Guid GuidEmpresa, bool bSoloActivos = true)
        {
            // bSoloActivos defaults to true; passing false drops the Activo test and returns every
            // row of the company, active or not.
            return db.Items_Fabricantes.Where(p => (!bSoloActivos || p.Activo) && (p.GuidEmpresa == GuidEmpresa)).ToList();
        }

        public static List<ItemsFabricanteEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAllEnt(db, GuidEmpresa, bShippingPending);
            }
        }

        public static List<ItemsFabricanteEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false)
        {
            // With bShippingPending true, only rows whose FechaEnviado is null are kept. Unlike
            // ListAll, there is no Activo filter here, so deactivated manufacturers appear. The
            // Select runs inside the query, so only the four mapped columns are fetched.
            return db.Items_Fabricantes.Where(c => (c.GuidEmpresa == GuidEmpresa) && (!bShippingPending || !c.FechaEnviado.HasValue)).Select(
                c => new ItemsFabricanteEnt() {
                    Guid = c.Guid,
                    GuidEmpresa = c.GuidEmpresa,
                    Descripcion = c.Descripcion,
                    Activo = c.Activo      
                }).ToList();
        }
        #endregion

        #region Creates, Modifies, Saves y Deletes
        public static Guid Create(Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, ItemsFabricante, GuidUsuario);
                // Create only stages the Add; this SaveChanges is what writes the new row.
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            // A non-empty Guid set by the caller is kept; only Guid.Empty is replaced with a new
            // one.
            if (ItemsFabricante.Guid == Guid.Empty)
                ItemsFabricante.Guid = Guid.NewGuid();

            ItemsFabricante.Activo = true;
            ItemsFabricante.GuidUsuarioAlta = GuidUsuario;
            // Server time is read once and reused for FechaModif, so both timestamps of a new row
            // are equal.
            ItemsFabricante.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsFabricante.GuidUsuarioModif = GuidUsuario;
            ItemsFabricante.FechaModif = ItemsFabricante.FechaAlta;

            db.Items_Fabricantes.Add(ItemsFabricante);

            return ItemsFabricante.Guid;
        }

        public static Guid Modify(Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ItemsFabricante, GuidUsuario);
                db.SaveChanges();
            }

            return ItemsFabricante.Guid;
        }

        public static Guid Modify(MarketEntities db, Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            // Attach throws if another instance with the same key is already tracked; that
            // exception is swallowed and the method carries on with this instance.
            try { db.Items_Fabricantes.Attach(ItemsFabricante); }
            catch { }

            ItemsFabricante.GuidUsuarioModif = GuidUsuario;
            ItemsFabricante.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the entry Modified after setting the audit fields makes SaveChanges write
            // every property of the entity, not only those changed since attaching, so all values
            // carried on a detached copy replace the stored ones.
            db.Entry(ItemsFabricante).State = System.Data.Entity.EntityState.Modified;

            return ItemsFabricante.Guid;
        }

        public static Guid Save(Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, ItemsFabricante, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Items_Fabricantes ItemsFabricante, Guid GuidUsuario)
        {
            // An entity holding Guid.Empty normally fails the existence check and goes to Create,
            // which assigns its key.
            if (Exists(db, ItemsFabricante.Guid))
                return Modify(db, ItemsFabricante, GuidUsuario);
            else
                return Create(db, ItemsFabricante, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Items_Fabricantes Items_Fabricante, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Attach tracks the detached entity as Unchanged, so the soft-delete edits below
                // are detected at SaveChanges and saved as an update.
                db.Items_Fabricantes.Attach(Items_Fabricante);
                Delete(db, Items_Fabricante, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Finds the row in the same context so the edits apply to the instance it tracks.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Items_Fabricantes Items_Fabricante, Guid GuidUsuario)
        {
            // Soft delete: with Activo false, the row drops out of ListAll under the default
            // bSoloActivos, but Find, Exists and ListAllEnt still return it.
            Items_Fabricante.Activo = false;
            Items_Fabricante.GuidUsuarioModif = GuidUsuario;
            Items_Fabricante.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Fabricante.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja reuses FechaModif, so deactivation and last modification share one server
            // timestamp.
            Items_Fabricante.FechaBaja = Items_Fabricante.FechaModif;
        }
        #endregion
    }
}
