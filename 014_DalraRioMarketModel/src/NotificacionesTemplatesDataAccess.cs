/*
 * Reads and writes notification template rows through a MarketEntities context: lookup by Guid or
 * by Nombre, listing, and create, update or soft delete. Each operation has two forms. One opens
 * its own context with an 1800-second command timeout and, for writes, calls SaveChanges. The
 * other takes a caller's context and only stages changes, so several can be saved together. Save
 * picks Create or Modify according to whether the Guid already has a row, and every write stamps
 * the acting user and the server time from MarketDateTimeDataAccess into the audit fields.
 */
namespace DalraRio.Market.Model
{
    using DalraRio.Market.Entities;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    public class NotificacionesTemplatesDataAccess
    {
        #region Find
        /// <summary>
        /// Returns null when no row has this Guid. The context is disposed before returning, so the
        /// entity comes back detached, and later edits must go through Modify, which attaches it
        /// again.
        /// </summary>
        public static Notificaciones_Templates Find(Guid Guid)
        {
            Notificaciones_Templates NotificacionesTemplates = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                NotificacionesTemplates = Find(db, Guid);
            }
            return NotificacionesTemplates;
        }

        public static Notificaciones_Templates Find(MarketEntities db, Guid Guid)
        {
            return (from p in db.Notificaciones_Templates where p.Guid.Equals(Guid) select p).FirstOrDefault();
        }

        public static Notificaciones_Templates Find(string Nombre)
        {
            Notificaciones_Templates NotificacionesTemplates = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                NotificacionesTemplates = Find(db, Nombre);
            }
            return NotificacionesTemplates;
        }

        /// <summary>
        /// The equality test runs in the database, so case handling follows its collation. If
        /// several templates share a name, FirstOrDefault returns whichever row the query yields
        /// first, since no ordering is applied.
        /// </summary>
        public static Notificaciones_Templates Find(MarketEntities db, string Nombre)
        {
            return (from p in db.Notificaciones_Templates where p.Nombre.Equals(Nombre) select p).FirstOrDefault();
        }
        #endregion

        #region Exists
        public static bool Exists(Guid Guid)
        {
            bool bRes = false;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                bRes = Exists(db, Guid);
            }
            return bRes;
        }

        /// <summary>
        /// Count() &gt; 0 matches rows whatever their Activo value, so a template removed by Delete
        /// still exists here, and Save will update it rather than insert a new one.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return (from p in db.Notificaciones_Templates where p.Guid.Equals(Guid) select p).Count() > 0;
        }
        #endregion

        #region ListAll
        public static List<Notificaciones_Templates> ListAll()
        {
            List<Notificaciones_Templates> NotificacionesTemplatess = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                NotificacionesTemplatess = ListAll(db);
            }
            return NotificacionesTemplatess;
        }

        /// <summary>
        /// Returns every row, including those that Delete marked with Activo false, so callers
        /// wanting only live templates must filter the result.
        /// </summary>
        public static List<Notificaciones_Templates> ListAll(MarketEntities db)
        {
            return (from p in db.Notificaciones_Templates select p).ToList();
        }
        #endregion

        #region Create
        public static Guid Create(Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Create(db, NotificacionesTemplate, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// Stages an insert without saving. A caller-supplied Guid is kept, and Guid.Empty is
        /// replaced with a new one. Activo is forced to true, and the creation and modification
        /// fields get the same user and the same server time, so FechaAlta equals FechaModif on a
        /// new row.
        /// </summary>
        public static Guid Create(MarketEntities db, Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            if (NotificacionesTemplate.Guid == Guid.Empty)
                NotificacionesTemplate.Guid = Guid.NewGuid();
            NotificacionesTemplate.Activo = true;
            NotificacionesTemplate.GuidUsuarioAlta = GuidUsuario;
            NotificacionesTemplate.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            NotificacionesTemplate.GuidUsuarioModif = GuidUsuario;
            NotificacionesTemplate.FechaModif = NotificacionesTemplate.FechaAlta;
            db.Notificaciones_Templates.Add(NotificacionesTemplate);
            return NotificacionesTemplate.Guid;
        }
        #endregion

        #region Modify
        public static Guid Modify(Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, NotificacionesTemplate, GuidUsuario);
                db.SaveChanges();
            }
            return NotificacionesTemplate.Guid;
        }

        /// <summary>
        /// Setting State to Modified marks every property as changed, so the update writes all
        /// columns from this object, not only the two audit fields set below.
        /// </summary>
        public static Guid Modify(MarketEntities db, Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            try
            {
                db.Notificaciones_Templates.Attach(NotificacionesTemplate);
            }
            catch
            {
                /*Significa que ya la clase fue cargada*/
            }
            NotificacionesTemplate.GuidUsuarioModif = GuidUsuario;
            NotificacionesTemplate.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(NotificacionesTemplate).State = System.Data.Entity.EntityState.Modified;
            return NotificacionesTemplate.Guid;
        }
        #endregion

        #region Save
        public static Guid Save(Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Save(db, NotificacionesTemplate, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// Exists queries before deciding. A new object with Guid.Empty goes to Create and receives
        /// a fresh Guid. A Guid matching a stored row, even a soft-deleted one, leads to a
        /// full-column update.
        /// </summary>
        public static Guid Save(MarketEntities db, Notificaciones_Templates NotificacionesTemplate, Guid GuidUsuario)
        {
            if (Exists(db, NotificacionesTemplate.Guid))
                return Modify(db, NotificacionesTemplate, GuidUsuario);
            else
                return Create(db, NotificacionesTemplate, GuidUsuario);
        }
        #endregion

        #region Delete
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Notificaciones_Templates Notificaciones_Template, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Notificaciones_Template, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Notificaciones_Templates NotificacionesTemplate = Find(db, Guid);
            Delete(db, NotificacionesTemplate, GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Activo false. The deleting user and time go
        /// into both the modification and the baja fields, and FechaBaja copies FechaModif so the
        /// two match exactly.
        /// </summary>
        public static void Delete(MarketEntities db, Notificaciones_Templates Notificaciones_Template, Guid GuidUsuario)
        {
            Notificaciones_Template.Activo = false;
            Notificaciones_Template.GuidUsuarioModif = GuidUsuario;
            Notificaciones_Template.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Notificaciones_Template.GuidUsuarioBaja = GuidUsuario;
            Notificaciones_Template.FechaBaja = Notificaciones_Template.FechaModif;
            db.Entry(Notificaciones_Template).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
