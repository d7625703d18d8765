/*
 * Reads and writes Menu_Items rows keyed by Guid. Some overloads are self-contained: they open
 * their own MarketEntities context with an 1800-second command timeout and call SaveChanges. The
 * others only query or stage changes on a caller's context. Create stamps Activo plus the creation
 * and change audit fields, Modify refreshes the change fields, and Delete is a soft delete that
 * also records who removed the row and when. Save chooses Modify or Create by whether the Guid is
 * already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public partial class MenuItemsDataAccess
    {
        public static Menu_Items Find(Guid Guid)
        {
            Menu_Items Menu_Item;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Menu_Item = Find(db, Guid);
            }

            return Menu_Item;
        }

        public static Menu_Items Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault gives null when no row has this Guid.
            return db.Menu_Items.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();

        }

        public static Menu_Items GetMenuPtoVta()
        {
            Menu_Items Menu_Items;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Menu_Items = GetMenuPtoVta(db);
            }

            return Menu_Items;
        }

        public static Menu_Items GetMenuPtoVta(MarketEntities db)
        {
            // Returns the first row whose IdMenuEvento lies strictly between 100 and 120, that is
            // 101 to 119. No ordering is applied, so with several matches the query does not fix
            // which one comes back; null is returned when none match.
            return db.Menu_Items.Where(p => p.IdMenuEvento > 100 && p.IdMenuEvento < 120).FirstOrDefault();

        }


        public static bool Exists(Guid Guid)
        {
            bool bExists;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                bExists = Exists(db, Guid);
            }

            return bExists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Menu_Items.Where(p => p.Guid.Equals(Guid)).Count() > 0; 

        }

        public static List<Menu_Items> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db);
            }
        }


        public static List<Menu_Items> ListAll(MarketEntities db)
        {
            // Only active rows, sorted ascending by Orden.
            return db.Menu_Items.Where(p => p.Activo).OrderBy(p => p.Orden).ToList();
        }

        public static List<Menu_Items> ListAll(Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Passes the user's Guid to the context-taking overload inside a context it opens
                // and disposes.
                return ListAll(db, GuidUsuario);
            }
        }


        public static Guid Create(Menu_Items MenuItem, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Guid GuidMenuItem = Create(db, MenuItem, GuidUsuario);

                db.SaveChanges();

                return GuidMenuItem;
            }
        }

        public static Guid Create(MarketEntities db, Menu_Items MenuItem, Guid GuidUsuario)
        {
            // Only Guid.Empty gets a new Guid; a preset one is kept, so the returned key is known
            // before SaveChanges.
            if (MenuItem.Guid == Guid.Empty) MenuItem.Guid = Guid.NewGuid();

            MenuItem.Activo = true;
            MenuItem.GuidUsuarioAlta = GuidUsuario;
            MenuItem.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            MenuItem.GuidUsuarioModif = GuidUsuario;
            // The change stamp starts equal to the creation stamp.
            MenuItem.FechaModif = MenuItem.FechaAlta;

            db.Menu_Items.Add(MenuItem);

            return MenuItem.Guid;
        }

        public static Guid Modify(Menu_Items MenuItem, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, MenuItem, GuidUsuario);

                db.SaveChanges();
            }

            return MenuItem.Guid;
        }

        public static Guid Modify(MarketEntities db, Menu_Items MenuItem, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach is ignored, and the audit fields are still set.
                db.Menu_Items.Attach(MenuItem);
            }
            catch { }
            MenuItem.GuidUsuarioModif = GuidUsuario;
            MenuItem.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // The whole entity is marked Modified, so SaveChanges writes every column from this
            // object.
            db.Entry(MenuItem).State = System.Data.Entity.EntityState.Modified;

            return MenuItem.Guid;
        }


        public static Guid Save(Menu_Items MenuItem, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Guid GuidMenuItem = Save(db, MenuItem, GuidUsuario);

                db.SaveChanges();

                return GuidMenuItem;
            }
        }

        public static Guid Save(MarketEntities db, Menu_Items MenuItem, Guid GuidUsuario)
        {
            // Exists on the Guid picks the branch; a new object with Guid.Empty normally takes
            // Create, which assigns a Guid.
            if (Exists(db, MenuItem.Guid))
                return Modify(db, MenuItem, GuidUsuario);
            else
                return Create(db, MenuItem, GuidUsuario);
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

        public static void Delete(Menu_Items Menu_Item, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Menu_Item, GuidUsuario);

                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid makes Find return null, and setting Activo in the next overload then
            // throws NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Menu_Items Menu_Item, Guid GuidUsuario)
        {
            Menu_Item.Activo = false;
            Menu_Item.GuidUsuarioModif = GuidUsuario;
            Menu_Item.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Menu_Item.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja equals FechaModif, so the removal and last-change stamps match; the row
            // stays in the table, and ListAll no longer returns it.
            Menu_Item.FechaBaja = Menu_Item.FechaModif;

            db.Entry(Menu_Item).State = System.Data.Entity.EntityState.Modified;
        }

    }
}
