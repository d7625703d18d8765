/*
 * Reads and writes Notificaciones_Cuentas records through MarketEntities, finding them by Guid or
 * by Nombre and saving them with the acting user and a server timestamp. Each context-taking
 * overload only stages work. Its companion opens a context with a 1800-second command timeout,
 * delegates, saves for writes and disposes. Save picks Modify or Create by whether the Guid is
 * already stored. Records are only created or updated here; no removal operation is given.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;

    public class NotificacionesCuentasDataAccess
    {

        #region GET

        /// <summary>
        /// Obtenemos el NotificacionesCuentas de la base de datos
        /// </summary>
        public static Notificaciones_Cuentas Find(Guid Guid)
        {
            Notificaciones_Cuentas NotificacionesCuenta;
            using (MarketEntities db = new MarketEntities())
            {
                // 30 * 60 seconds gives each command on this context up to thirty minutes.
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesCuenta = Find(db, Guid);
            }

            return NotificacionesCuenta;
        }

        public static Notificaciones_Cuentas Find(MarketEntities db, Guid Guid)
        {
            // Returns the first record with this Guid, or null when none matches.
            return db.Notificaciones_Cuentas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Notificaciones_Cuentas Find(string Nombre)
        {
            Notificaciones_Cuentas NotificacionesCuenta;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesCuenta = Find(db, Nombre);
            }

            return NotificacionesCuenta;
        }

        public static Notificaciones_Cuentas Find(MarketEntities db, string Nombre)
        {
            // Returns the first record whose Nombre equals the argument, or null; nothing here
            // keeps Nombre unique, and with no ordering the database decides which duplicate comes
            // first.
            return db.Notificaciones_Cuentas.Where(p => p.Nombre.Equals(Nombre)).FirstOrDefault();
        }

        public static Boolean Exists(Guid Guid)
        {
            bool bolExiste;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                bolExiste = Exists(db, Guid);
            }

            return bolExiste;
        }

        public static Boolean Exists(MarketEntities db, Guid Guid)
        {
            // Count() > 0 asks the server whether any record carries this Guid.
            return db.Notificaciones_Cuentas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Notificaciones_Cuentas> ListAll()
        {
            List<Notificaciones_Cuentas> NotificacionesCuenta;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesCuenta = ListAll(db);
            }

            return NotificacionesCuenta;
        }

        public static List<Notificaciones_Cuentas> ListAll(MarketEntities db)
        {
            // Unfiltered: returns every record in the table.
            return db.Notificaciones_Cuentas.ToList();
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Metodo que crea en la tabla NotificacionesCuentas
        /// </summary>
        public static Guid Create(Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {
            Guid GuidNotificacionesCuenta;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                GuidNotificacionesCuenta = Create(db, NotificacionesCuenta, GuidUsuario);
                db.SaveChanges();
            }

            return GuidNotificacionesCuenta;
        }

        /// <summary>
        /// Stamps only GuidUsuarioModif and FechaModif; Activo and any creation audit fields keep
        /// whatever the caller put on the object. The Add is staged until the caller saves.
        /// </summary>
        public static Guid Create(MarketEntities db, Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {

            // A caller-supplied Guid is kept; only an empty one is replaced, so the returned value
            // is the key the record will have.
            if (NotificacionesCuenta.Guid == Guid.Empty)
                NotificacionesCuenta.Guid = Guid.NewGuid();
            
            NotificacionesCuenta.GuidUsuarioModif = GuidUsuario;
            NotificacionesCuenta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Notificaciones_Cuentas.Add(NotificacionesCuenta);

            return NotificacionesCuenta.Guid;
        }

        #endregion

        #region UPDATE
        /// <summary>
        /// Metodo que modifica en la tabla NotificacionesCuentas
        /// </summary>
        public static Guid Modify(Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, NotificacionesCuenta, GuidUsuario);                
                db.SaveChanges();
            }

            return NotificacionesCuenta.Guid;
        }

        /// <summary>
        /// Stages an update: the object is attached if possible, stamped, then marked Modified.
        /// </summary>
        public static Guid Modify(MarketEntities db, Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {
            try
            {
                // Attach can throw, for example when another instance with the same key is already
                // tracked; the empty catch lets the stamp and state change still run.
                db.Notificaciones_Cuentas.Attach(NotificacionesCuenta);
            }
            catch { }

            NotificacionesCuenta.GuidUsuarioModif = GuidUsuario;
            NotificacionesCuenta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // The Modified state makes SaveChanges write every mapped column from this object, so
            // values the caller left unset replace the stored ones.
            db.Entry(NotificacionesCuenta).State = EntityState.Modified;

            return NotificacionesCuenta.Guid;
        }

        public static Guid Save(Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, NotificacionesCuenta, GuidUsuario);
                db.SaveChanges();
            }

            return Guid;
        }

        /// <summary>
        /// Dispatches on existence: a stored Guid leads to Modify, any other to Create, which
        /// assigns a new Guid if the current one is empty.
        /// </summary>
        public static Guid Save(MarketEntities db, Notificaciones_Cuentas NotificacionesCuenta, Guid GuidUsuario)
        {
            if (Exists(db, NotificacionesCuenta.Guid))
                return Modify(db, NotificacionesCuenta, GuidUsuario);
            else
                return Create(db, NotificacionesCuenta, GuidUsuario);
        }
        #endregion
    }
}
