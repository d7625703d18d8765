/*
 * Reads and writes Menu_Usuarios_Eventos rows through the Entity Framework context MarketEntities.
 * Each operation comes in two forms. One form opens its own context, sets a 1800-second command
 * timeout, calls the form that takes a context, and then saves when it writes. The other form only
 * queries or stages changes on the caller's context, so several staged changes can be committed
 * together by one SaveChanges. Save chooses between Modify and Create by checking the database for
 * the entity's Guid.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using DalraRio.Logging;


    public class MenuUsuariosEventosDataAccess 
    {
        #region Fetch Methods

        public static Menu_Usuarios_Eventos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 1800 lets each command run up to 30 minutes
                // before the provider aborts it. Every wrapper in these classes sets the same
                // value.
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }
        public static Menu_Usuarios_Eventos Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault returns the first row whose Guid matches, or null when no row does.
            return db.Menu_Usuarios_Eventos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion

        #region Exists Methods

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
            // Any count above zero means the Guid is stored. The query goes to the database, so a
            // row added to this context but not yet saved is not counted.
            return db.Menu_Usuarios_Eventos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion

        #region List Methods

        public static List<Menu_Usuarios_Eventos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }
        public static List<Menu_Usuarios_Eventos> ListAll(MarketEntities db)
        {
            // Loads the whole table into memory with no filter.
            return db.Menu_Usuarios_Eventos.ToList();
        }
        public static List<Menu_Usuarios_Eventos> ListAll(Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db,GuidUsuario);
            }
        }
        public static List<Menu_Usuarios_Eventos> ListAll(MarketEntities db, Guid GuidUsuario)
        {
            // Keeps only rows whose GuidUsuario equals the argument; an unknown user yields an
            // empty list, not null.
            return db.Menu_Usuarios_Eventos.Where(p => p.GuidUsuario==GuidUsuario).ToList();
        }
        #endregion

        #region Persistence Methods

        /// <summary>
        /// Create MenuUsuariosEvento
        /// </summary>
        /// <param name="MenuUsuariosEvento">MenuUsuariosEvento</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>MenuUsuariosEvento Guid</returns>
        /// <exception cref="System.ArgumentNullException">MenuUsuariosEvento</exception>
        public static Guid Create(Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Create(db, MenuUsuariosEvento, GuidUsuario);
                // The inner Create only stages the insert, so SaveChanges must follow it; the Guid
                // is returned only after the commit succeeds.
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Create(MarketEntities db, Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            // A Guid supplied by the caller is kept, and only Guid.Empty is replaced, so the
            // returned value is the key the row will have once saved. Add only stages the insert.
            if (MenuUsuariosEvento.Guid == Guid.Empty) MenuUsuariosEvento.Guid = Guid.NewGuid();
            db.Menu_Usuarios_Eventos.Add(MenuUsuariosEvento);
            return MenuUsuariosEvento.Guid;
        }
        /// <summary>
        /// Modify MenuUsuariosEvento
        /// </summary>
        /// <param name="MenuUsuariosEvento">MenuUsuariosEvento</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>MenuUsuariosEvento Guid</returns>
        /// <exception cref="System.ArgumentNullException">MenuUsuariosEvento</exception>
        public static Guid Modify(Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, MenuUsuariosEvento, GuidUsuario);
                db.SaveChanges();
            }
            return MenuUsuariosEvento.Guid;
        }
        public static Guid Modify(MarketEntities db, Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            try
            {
                // Attach starts tracking a detached entity so that the state change below applies
                // to it. Any exception it raises is discarded and the method carries on.
                db.Menu_Usuarios_Eventos.Attach(MenuUsuariosEvento);
            }
            catch
            {
            }
            // Marking the entry Modified makes SaveChanges write every mapped column from the
            // entity's current values, not only the ones that changed.
            db.Entry(MenuUsuariosEvento).State = System.Data.Entity.EntityState.Modified;
            return MenuUsuariosEvento.Guid;
        }

        /// <summary>
        /// Save a Menu_Usuarios_Evento
        /// 
        /// This method checks if a MenuUsuariosEvento entity exists and calls the corresponding create or modify method.
        /// </summary>
        /// <param name="MenuUsuariosEvento">MenuUsuariosEvento</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>MenuUsuariosEvento Guid</returns>
        /// <exception cref="System.ArgumentNullException">MenuUsuariosEvento</exception>
        public static Guid Save(Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Save(db, MenuUsuariosEvento, GuidUsuario);
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Save(MarketEntities db, Menu_Usuarios_Eventos MenuUsuariosEvento, Guid GuidUsuario)
        {
            // The choice rests on a database query. An entity whose Guid is Empty or not yet
            // stored goes to Create, which assigns a new Guid when it is Empty; a stored Guid goes
            // to Modify.
            if (Exists(db, MenuUsuariosEvento.Guid))
                return Modify(db, MenuUsuariosEvento, GuidUsuario);
            else
                return Create(db, MenuUsuariosEvento, GuidUsuario);
        }
        /// <summary>
        /// Element logic delete
        /// </summary>
        /// <param name="MenuUsuariosEvento">MenuUsuariosEvento</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <exception cref="System.InvalidOperationException"/>
        /// <exception cref="System.ArgumentNullException">MenuUsuariosEvento</exception>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Menu_Usuarios_Eventos Menu_Usuarios_Evento, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Menu_Usuarios_Evento, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null when the Guid is absent, so the Guid must name a stored row.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Menu_Usuarios_Eventos Menu_Usuarios_Evento, Guid GuidUsuario)
        {
            db.Entry(Menu_Usuarios_Evento).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion
    }
}
