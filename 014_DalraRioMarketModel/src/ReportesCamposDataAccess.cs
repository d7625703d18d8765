/*
 * Reads and writes report field rows through the Entity Framework context. Each operation comes in
 * two overloads. One opens its own context with a 1800-second command timeout, calls the overload
 * that takes a context and, for writes, calls SaveChanges before the context is disposed. The
 * other only queries, or changes tracking state on the caller's context, so the caller must call
 * SaveChanges to persist anything. Save picks Modify or Create by checking whether a row with the
 * entity's Id exists in the database, and Clone builds a copy of a field that no context tracks.
 */
namespace DalraRio.Market.Model
{ 
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class ReportesCamposDataAccess
    {
        /// <summary>
        /// Returns null when no row has the given Id. The entity comes from a context that is
        /// disposed before the method returns, so later changes to it are not tracked until it is
        /// passed to Modify or Save.
        /// </summary>
        public static Reportes_Campos Find(int Id)
        {
            Reportes_Campos item;
            using (MarketEntities db = new MarketEntities()) {
                // CommandTimeout is in seconds, so a command on this context may run for up to 30
                // minutes before it times out.
                db.Database.CommandTimeout = 1800;
                item = ReportesCamposDataAccess.Find(db, Id);
            }
            return item;
        }

        public static Reportes_Campos Find(MarketEntities db, int Id)
        {
            // FirstOrDefault yields null when no row matches the Id.
            return db.Reportes_Campos.Where(p => p.Id.Equals(Id)).FirstOrDefault();
        }

        public static bool Exists(int Id)
        {
            bool exists = false;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                exists = ReportesCamposDataAccess.Exists(db, Id);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // The count runs as a query against the database, so a field added to this context but
            // not yet saved does not count as existing.
            return (db.Reportes_Campos.Where(p => p.Id.Equals(Id)).Count() > 0);
        }

        public static List<Reportes_Campos> ListAll(int IdResporte)
        {
            List<Reportes_Campos> list;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                list = ReportesCamposDataAccess.ListAll(db, IdResporte);
            }
            return list;
        }

        public static List<Reportes_Campos> ListAll(MarketEntities db, int IdResporte)
        {
            // Returns only the fields whose IdReporte equals the argument, in no specified order.
            // An unknown report id gives an empty list.
            return db.Reportes_Campos.Where(p => p.IdReporte == IdResporte).ToList();
        }

        public static int Create(Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesCamposDataAccess.Create(db, ReportesCampo, GuidUsuario);
                db.SaveChanges();
                // The Id is read after SaveChanges, so a key that the database generates on insert
                // is returned instead of the value from before saving.
                Id = ReportesCampo.Id;
            }
            return Id;
        }

        /// <summary>
        /// The returned Id is read before SaveChanges, so a key that the database generates is not
        /// yet filled in here. The standalone overload reads the Id again after saving.
        /// </summary>
        public static int Create(MarketEntities db, Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            db.Reportes_Campos.Add(ReportesCampo);
            return ReportesCampo.Id;
        }

        public static int Modify(Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesCamposDataAccess.Modify(db, ReportesCampo, GuidUsuario);
                db.SaveChanges();
            }
            return ReportesCampo.Id;
        }

        /// <summary>
        /// Works on the caller's context and writes nothing until the caller saves.
        /// </summary>
        public static int Modify(MarketEntities db, Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            try {
                // Attach starts tracking a detached entity as unchanged. Any exception it throws
                // is swallowed, and the entry is marked Modified either way.
                db.Reportes_Campos.Attach(ReportesCampo);
            }
            catch {
                //it is an existing object 
            }
            // Marking the entry Modified flags every property as changed, so the saved UPDATE
            // writes all columns from this object, not only the ones the caller altered.
            db.Entry(ReportesCampo).State = System.Data.Entity.EntityState.Modified;
            return ReportesCampo.Id;
        }

        /// <summary>
        /// Loads the field by Id in the caller's context, replaces only DefaultText and marks the
        /// entity modified. Nothing is written until the caller saves.
        /// </summary>
        public static void Modify(MarketEntities db, int IdReporteCampo, string DefaultText, Guid GuidUsuario)
        {
            Reportes_Campos campo = ReportesCamposDataAccess.Find(db, IdReporteCampo);
            campo.DefaultText = DefaultText;
            ReportesCamposDataAccess.Modify(db, campo, GuidUsuario);
        }

        public static int Save(Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesCamposDataAccess.Save(db, ReportesCampo, GuidUsuario);
                db.SaveChanges();
                Id = ReportesCampo.Id;
            }
            return Id;
        }

        public static int Save(MarketEntities db, Reportes_Campos ReportesCampo, Guid GuidUsuario)
        {
            // Example: a new field with Id 0, where no row has Id 0, takes the Create branch.
            // After the standalone Save calls SaveChanges, it reads the generated Id back.
            if (ReportesCamposDataAccess.Exists(db, ReportesCampo.Id))
                return ReportesCamposDataAccess.Modify(db, ReportesCampo, GuidUsuario);
            else
                return ReportesCamposDataAccess.Create(db, ReportesCampo, GuidUsuario);
        }

        public static void Delete(int Id, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesCamposDataAccess.Delete(db, Id, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Reportes_Campos Reportes_Campo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesCamposDataAccess.Delete(db, Reportes_Campo, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, int Id, Guid GuidUsuario)
        {
            // Looks the field up by Id in the same context and marks that tracked instance for
            // deletion.
            ReportesCamposDataAccess.Delete(db, ReportesCamposDataAccess.Find(db, Id), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Reportes_Campos Reportes_Campo, Guid GuidUsuario)
        {
            // This is a hard delete: the row is removed when the context is saved.
            db.Entry(Reportes_Campo).State = System.Data.Entity.EntityState.Deleted;
        }

        public static Reportes_Campos Clone(Reportes_Campos ReporteCampo)
        {
            // Only the properties listed here are copied, Id included, so the copy carries the
            // same key. Any other property keeps its default, and the new object is not attached
            // to any context.
            return new Reportes_Campos() { Id = ReporteCampo.Id, IdReporte = ReporteCampo.IdReporte, IdCampoTipo = ReporteCampo.IdCampoTipo, FieldName = ReporteCampo.FieldName, FieldLeft = ReporteCampo.FieldLeft, FieldTop = ReporteCampo.FieldTop, FieldWidth = ReporteCampo.FieldWidth, FieldHeight = ReporteCampo.FieldHeight, FontName = ReporteCampo.FontName, FontSize = ReporteCampo.FontSize, FontBold = ReporteCampo.FontBold, TextAlignment = ReporteCampo.TextAlignment, DefaultText = ReporteCampo.DefaultText, Format = ReporteCampo.Format, EntityName = ReporteCampo.EntityName, WordWrap = ReporteCampo.WordWrap, FontColor = ReporteCampo.FontColor, IdCampoGrupo = ReporteCampo.IdCampoGrupo, BackColor = ReporteCampo.BackColor };
        }
    }
}
