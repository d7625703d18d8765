/*
 * Reads and writes Items_Composiciones rows, each linking a GuidItemReceta to a
 * GuidItemComposicion with a Cantidad. Every operation comes in two forms: one opens its own
 * MarketEntities context, runs the work and, for writes, calls SaveChanges. The other works on a
 * caller-supplied context and leaves saving to the caller, so several changes can be committed
 * together. Deletion is logical: rows get Activo set to false and audit fields stamped, and the
 * recipe-based queries return only Activo rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
	public class ItemsComposicionesDataAccess
    {
        public static Items_Composiciones Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 30*60 gives each command 1800 seconds (30
                // minutes). The same value is set in every context-opening overload below.
                db.Database.CommandTimeout = 30*60;
                return Find(db, Guid);
            }
        }
        /// <summary>
        /// Looks up by primary Guid without checking Activo, so logically deleted rows are returned
        /// too. Returns null when nothing matches.
        /// </summary>
        public static Items_Composiciones Find(MarketEntities db, Guid Guid)
        {
            return db.Items_Composiciones.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static Items_Composiciones Find(Guid GuidItemReceta, Guid GuidItemComposicion)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Find(db, GuidItemReceta, GuidItemComposicion);
            }
        }
        /// <summary>
        /// Unlike the Guid lookup, this one only matches active rows. If several active rows link
        /// the same pair, FirstOrDefault gives whichever the database returns first.
        /// </summary>
        public static Items_Composiciones Find(MarketEntities db, Guid GuidItemReceta, Guid GuidItemComposicion)
        {
            return db.Items_Composiciones.FirstOrDefault(p => p.Activo && p.GuidItemReceta.Equals(GuidItemReceta) && p.GuidItemComposicion.Equals(GuidItemComposicion));
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return Exists(db, Guid);
            }
        }
        /// <summary>
        /// Counts every row with this Guid, active or not. Save therefore treats a logically
        /// deleted row as existing and updates it instead of inserting.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Items_Composiciones.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Items_Composiciones> ListAll(Guid GuidItemReceta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAll(db, GuidItemReceta);
            }
        }
        public static List<Items_Composiciones> ListAll(MarketEntities db, Guid GuidItemReceta)
        {
            return db.Items_Composiciones.Where(p => p.Activo && p.GuidItemReceta == GuidItemReceta).ToList();
        }
        public static List<ProductoEnt> ListAllComponentes(Guid GuidItemReceta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                return ListAllComponentes(db, GuidItemReceta);
            }
        }
        /// <summary>
        /// Projects each active composition of the recipe into a ProductoEnt. Guid is the
        /// composition row's own key, not the component item's, so it can be passed back to Find or
        /// Delete here. Descripcion is read through the Items1 navigation inside the same query.
        /// </summary>
        public static List<ProductoEnt> ListAllComponentes(MarketEntities db, Guid GuidItemReceta)
        {
            return db.Items_Composiciones
                    .Where(o => o.Activo && o.GuidItemReceta == GuidItemReceta)
                    .Select(o => new ProductoEnt()
                    {
                        Guid = o.Guid,
                        Cantidad = o.Cantidad,
                        Descripcion = o.Items1.Descripcion
                    }).ToList();
        }

        /// <summary>
        /// The new row is inserted by SaveChanges, and the returned Guid is the one assigned before
        /// saving.
        /// </summary>
        public static Guid Create(Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Guid g = Create(db, ItemsComposicion, GuidUsuario);
                db.SaveChanges();
                return g;
            }
        }
        public static Guid Create(MarketEntities db, Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            // A caller-supplied Guid is kept and only Guid.Empty gets a fresh one, so callers know
            // the key before SaveChanges.
            if (ItemsComposicion.Guid == Guid.Empty) ItemsComposicion.Guid = Guid.NewGuid();
            ItemsComposicion.Activo = true;
            ItemsComposicion.GuidUsuarioAlta = GuidUsuario;
            // Creation and modification stamps share one server time reading, so FechaAlta equals
            // FechaModif on a new row.
            ItemsComposicion.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsComposicion.GuidUsuarioModif = GuidUsuario;
            ItemsComposicion.FechaModif = ItemsComposicion.FechaAlta;
            // Add only stages the insert; the caller of this overload must call SaveChanges.
            db.Items_Composiciones.Add(ItemsComposicion);
            return ItemsComposicion.Guid;
        }

        public static Guid Modify(Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Modify(db, ItemsComposicion, GuidUsuario);
                db.SaveChanges();
            }
            return ItemsComposicion.Guid;
        }
        public static Guid Modify(MarketEntities db, Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach, such as when db already tracks an entity with this
                // key, is swallowed so that the stamping and state change below still run.
                db.Items_Composiciones.Attach(ItemsComposicion);
            }
            catch { }
            ItemsComposicion.GuidUsuarioModif = GuidUsuario;
            ItemsComposicion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified marks every property as changed. The whole row,
            // including Activo and the creation fields, is then written from the passed object.
            db.Entry(ItemsComposicion).State = System.Data.Entity.EntityState.Modified;
            return ItemsComposicion.Guid;
        }

        public static Guid Save(Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Guid g = Save(db, ItemsComposicion, GuidUsuario);
                db.SaveChanges();
                return g;
            }
        }
        public static Guid Save(MarketEntities db, Items_Composiciones ItemsComposicion, Guid GuidUsuario)
        {
            // Picks the path by Exists. A Guid.Empty or unknown Guid goes to Create, which assigns
            // a key and sets Activo = true; a Guid already in the table goes to Modify.
            if (Exists(db, ItemsComposicion.Guid))
                return Modify(db, ItemsComposicion, GuidUsuario);
            else
                return Create(db, ItemsComposicion, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Items_Composiciones Items_Composicion, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30*60;
                Delete(db, Items_Composicion, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null when no row has this Guid, so this path needs an existing key. A
            // row that is already inactive is found too and stamped again.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Items_Composiciones Items_Composicion, Guid GuidUsuario)
        {
            // The row stays in the table with Activo false, which hides it from ListAll,
            // ListAllComponentes and the pair Find.
            Items_Composicion.Activo = false;
            Items_Composicion.GuidUsuarioModif = GuidUsuario;
            Items_Composicion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Composicion.GuidUsuarioBaja = GuidUsuario;
            // Baja and modification dates share one server time reading, so both are equal.
            Items_Composicion.FechaBaja = Items_Composicion.FechaModif;
            db.Entry(Items_Composicion).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
