/*
 * Reads and writes Menu_Eventos rows keyed by integer Id. Each operation has an overload that
 * opens its own MarketEntities context with an 1800-second command timeout and saves, and one that
 * only queries or stages changes on a caller's context. Create sets Activo to true, and Delete is
 * a soft delete that only clears Activo; no audit fields are stamped. ListAll returns every row,
 * active or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class MenuEventosDataAccess
    {
        public static Menu_Eventos Find(int Id)
        {
            Menu_Eventos Menu_Evento;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Menu_Evento = Find(db, Id);
            }

            return Menu_Evento;
        }

        public static Menu_Eventos Find(MarketEntities db, int Id)
        {
            // FirstOrDefault gives null when no row has this Id.
            return db.Menu_Eventos.Where(p => p.Id.Equals(Id)).FirstOrDefault();

        }

        public static bool Exists(int Id)
        {
            bool bExists;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                bExists = Exists(db, Id);
            }

            return bExists;
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            return db.Menu_Eventos.Where(p => p.Id.Equals(Id)).Count() > 0; 

        }

        public static List<Menu_Eventos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db);
            }
        }


        public static List<Menu_Eventos> ListAll(MarketEntities db)
        {
            return db.Menu_Eventos.ToList();
        }

        public static Int32 Create(Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Int32 iIdMenuEvento = Create(db, MenuEvento, GuidUsuario);

                db.SaveChanges();

                // Re-reads Id after SaveChanges, so a key assigned during the save replaces the
                // value the staging overload returned.
                iIdMenuEvento = MenuEvento.Id;

                return iIdMenuEvento;
            }
        }

        public static Int32 Create(MarketEntities db, Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            MenuEvento.Activo = true;

            db.Menu_Eventos.Add(MenuEvento);

            // Before SaveChanges this is the Id the object already holds.
            return MenuEvento.Id;
        }

        public static Int32 Modify(Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, MenuEvento, GuidUsuario);

                db.SaveChanges();
            }

            return MenuEvento.Id;
        }

        public static Int32 Modify(MarketEntities db, Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            // Exceptions from Attach are ignored. The state assignment below then marks the whole
            // entity Modified, so SaveChanges writes all its columns.
            try
            {
                db.Menu_Eventos.Attach(MenuEvento);
            }
            catch { }

            db.Entry(MenuEvento).State = System.Data.Entity.EntityState.Modified;

            return MenuEvento.Id;
        }


        public static Int32 Save(Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Int32 iIdMenuEvento = Save(db, MenuEvento, GuidUsuario);

                db.SaveChanges();

                return iIdMenuEvento;
            }
        }

        public static Int32 Save(MarketEntities db, Menu_Eventos MenuEvento, Guid GuidUsuario)
        {
            // Exists on the Id picks the branch: a stored Id is updated, an unknown one is
            // inserted.
            if (Exists(db, MenuEvento.Id))
                return Modify(db, MenuEvento, GuidUsuario);
            else
                return Create(db, MenuEvento, GuidUsuario);
        }


        public static void Delete(Int32 Id, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Id, GuidUsuario);

                db.SaveChanges();
            }
        }

        public static void Delete(Menu_Eventos Menu_Evento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Menu_Evento, GuidUsuario);

                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Int32 Id, Guid GuidUsuario)
        {
            // An Id with no row makes Find return null, and the next overload then throws
            // NullReferenceException when it sets Activo.
            Delete(db, Find(db, Id), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Menu_Eventos Menu_Evento, Guid GuidUsuario)
        {
            // The row is kept and only marked inactive; ListAll still returns it.
            Menu_Evento.Activo = false;

            db.Entry(Menu_Evento).State = System.Data.Entity.EntityState.Modified;
        }

    }
}
