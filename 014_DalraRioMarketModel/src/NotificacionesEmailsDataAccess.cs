/*
 * Stores notification e-mail settings in Notificaciones_Emails. Each record is found by Guid or by
 * its Clave and holds a semicolon-separated EmailAdress string that GetEmailList turns into a
 * list. One overload of each operation works on a caller's MarketEntities context and leaves
 * saving to the caller. The other opens its own context with an 1800-second command timeout,
 * delegates and, for writes, saves. Save picks Modify or Create by Guid. Delete soft-deletes by
 * clearing Activo and recording who removed the record and when.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;

    public class NotificacionesEmailsDataAccess
    {

        #region Gets

        /// <summary>
        /// Obtenemos el NotificacionesEmails de la base de datos
        /// </summary>
        public static Notificaciones_Emails Find(Guid Guid)
        {
            Notificaciones_Emails NotificacionesEmail;
            using (MarketEntities db = new MarketEntities())
            {
                // 30 * 60 seconds is 1800 seconds per command on this context.
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesEmail = Find(db, Guid);
            }

            return NotificacionesEmail;
        }

        public static Notificaciones_Emails Find(MarketEntities db, Guid Guid)
        {
            return db.Notificaciones_Emails.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Notificaciones_Emails Find(string Clave)
        {
            Notificaciones_Emails NotificacionesEmail;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesEmail = Find(db, Clave);
            }

            return NotificacionesEmail;
        }

        public static Notificaciones_Emails Find(MarketEntities db, string Clave)
        {
            // Returns the first record whose Clave equals the argument, or null when none does;
            // with several matches and no ordering, the database decides which is first.
            return db.Notificaciones_Emails.Where(p => p.Clave.Equals(Clave)).FirstOrDefault();
        }

        public static List<string> GetEmailList(string Clave)
        {
            List<string> EmailsList = new List<string>();
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                EmailsList = GetEmailList(db, Clave);
            }

            return EmailsList;
        }

        /// <summary>
        /// Returns an empty list when Clave matches no record or its EmailAdress is null or empty.
        /// </summary>
        public static List<string> GetEmailList(MarketEntities db,string Clave)
        {
            List<string> EmailsList = new List<string>();
            Notificaciones_Emails Emails = Find(db, Clave);
            if (Emails != null && !string.IsNullOrEmpty(Emails.EmailAdress))
            {
                // Split keeps empty pieces and does not trim spaces. For example, "A;B;" gives
                // three entries, "A", "B" and "", and "A; B" gives "A" and " B".
                EmailsList = Emails.EmailAdress.Split(';').ToList();
            }

            return EmailsList;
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
            // Counts matches regardless of Activo, so a soft-deleted record still counts as
            // existing and Save on it takes the update path.
            return db.Notificaciones_Emails.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Notificaciones_Emails> ListAll()
        {
            List<Notificaciones_Emails> NotificacionesEmail;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                NotificacionesEmail = ListAll(db);
            }

            return NotificacionesEmail;
        }

        public static List<Notificaciones_Emails> ListAll(MarketEntities db)
        {
            // Unfiltered: returns every record, inactive ones included.
            return db.Notificaciones_Emails.ToList();
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Metodo que crea en la tabla NotificacionesEmails
        /// </summary>
        public static Guid Create(Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {
            Guid GuidNotificacionesEmail;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                GuidNotificacionesEmail = Create(db, NotificacionesEmail, GuidUsuario);
                db.SaveChanges();
            }

            return GuidNotificacionesEmail;
        }

        /// <summary>
        /// Sets Activo true and the modification user and time, but no creation audit fields; the
        /// Add is only staged until the caller saves.
        /// </summary>
        public static Guid Create(MarketEntities db, Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {

            // Only an empty Guid is replaced, so a caller-chosen key is kept and returned.
            if (NotificacionesEmail.Guid == Guid.Empty)
                NotificacionesEmail.Guid = Guid.NewGuid();

            NotificacionesEmail.Activo = true;

            NotificacionesEmail.GuidUsuarioModif = GuidUsuario;
            NotificacionesEmail.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Notificaciones_Emails.Add(NotificacionesEmail);

            return NotificacionesEmail.Guid;
        }

        #endregion

        #region UPDATE
        /// <summary>
        /// Updates a record found by Clave. Clave must match a record, because Find returns null
        /// otherwise and the assignment below throws. The loaded record is tracked by this context,
        /// so the inner Modify marks that same instance Modified and SaveChanges writes the new
        /// address string with a fresh audit stamp.
        /// </summary>
        public static Guid Modify(String Clave, String Emails, Guid GuidUsuario)
        {
            Guid GuidNotificacionesEmail;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Notificaciones_Emails NotificacionesEmail = Find(db, Clave);
                // Replaces the whole stored string; to keep the current addresses, the caller must
                // include them in Emails, separated by ';'.
                NotificacionesEmail.EmailAdress = Emails;
                GuidNotificacionesEmail = Modify(db, NotificacionesEmail, GuidUsuario);
                db.SaveChanges();
            }

            return GuidNotificacionesEmail;
        }

        /// <summary>
        /// Metodo que modifica en la tabla NotificacionesEmails
        /// </summary>
        public static Guid Modify(Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, NotificacionesEmail, GuidUsuario);                
                db.SaveChanges();
            }

            return NotificacionesEmail.Guid;
        }

        /// <summary>
        /// Stages an update of every mapped column from this object after stamping the modifying
        /// user and the server time.
        /// </summary>
        public static Guid Modify(MarketEntities db, Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {
            try
            {
                // Attach can throw, for example when another instance with the same key is already
                // tracked; the empty catch lets the method carry on to the stamp and state change.
                db.Notificaciones_Emails.Attach(NotificacionesEmail);
            }
            catch { }

            NotificacionesEmail.GuidUsuarioModif = GuidUsuario;
            NotificacionesEmail.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(NotificacionesEmail).State = EntityState.Modified;

            return NotificacionesEmail.Guid;
        }

        public static Guid Save(Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, NotificacionesEmail, GuidUsuario);
                db.SaveChanges();
            }

            return Guid;
        }

        /// <summary>
        /// A stored Guid routes to Modify and any other to Create, which generates a Guid when the
        /// current one is empty.
        /// </summary>
        public static Guid Save(MarketEntities db, Notificaciones_Emails NotificacionesEmail, Guid GuidUsuario)
        {
            if (Exists(db, NotificacionesEmail.Guid))
                return Modify(db, NotificacionesEmail, GuidUsuario);
            else
                return Create(db, NotificacionesEmail, GuidUsuario);
        }
        #endregion

        #region DELETE

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Notificaciones_Emails Notificaciones_Email, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Notificaciones_Email, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Loads and soft-deletes in the same context; the Guid must match a record, since Find
        /// returns null otherwise and the next overload dereferences it.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Notificaciones_Emails Notificaciones_Email, Guid GuidUsuario)
        {
            // The record stays in the table: Activo becomes false and FechaBaja copies FechaModif,
            // so both dates come from one server-time read. The Modified state attaches a detached
            // object and writes all of its columns.
            Notificaciones_Email.Activo = false;
            Notificaciones_Email.GuidUsuarioModif = GuidUsuario;
            Notificaciones_Email.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Notificaciones_Email.GuidUsuarioBaja = GuidUsuario;
            Notificaciones_Email.FechaBaja = Notificaciones_Email.FechaModif;

            db.Entry(Notificaciones_Email).State = EntityState.Modified;
        }
        #endregion
    }
}
