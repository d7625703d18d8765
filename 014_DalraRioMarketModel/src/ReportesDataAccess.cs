/*
 * Reads and writes report rows through the Entity Framework context, using the same two-overload
 * pattern as the other data-access classes. A standalone overload opens a context with a
 * 1800-second timeout, delegates and saves. The overload that takes a context only queries or
 * changes tracking state, and the caller saves. Save chooses Modify or Create by whether a row
 * with the report's Id exists, and Delete removes rows outright.
 */
namespace DalraRio.Market.Model
{ 
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class ReportesDataAccess
    {
        public static Reportes Find(int Id)
        {
            Reportes item;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                item = ReportesDataAccess.Find(db, Id);
            }
            return item;
        }

        public static Reportes Find(MarketEntities db, int Id)
        {
            // Returns null when no report has that Id.
            return db.Reportes.Where(p => p.Id.Equals(Id)).FirstOrDefault();
        }

        public static bool Exists(int Id)
        {
            bool exists = false;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                exists = ReportesDataAccess.Exists(db, Id);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // Queries the database, so a report added to this context but not yet saved is not
            // found.
            return (db.Reportes.Where(p => p.Id.Equals(Id)).Count() > 0);
        }

        public static List<Reportes> ListAll()
        {
            List<Reportes> list;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                list = ReportesDataAccess.ListAll(db);
            }
            return list;
        }
        public static List<Reportes> ListAll(MarketEntities db)
        {
            // Lists every report sorted by Name, with no filter.
            return db.Reportes.OrderBy(p => p.Name).ToList();
        }
        public static int Create(Reportes Reporte, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                // The value returned here is read before saving. It is replaced below by the Id
                // read after SaveChanges, which holds any key the database generated.
                Id = ReportesDataAccess.Create(db, Reporte, GuidUsuario);
                db.SaveChanges();
                Id = Reporte.Id;
            }
            return Id;
        }

        public static int Create(MarketEntities db, Reportes Reporte, Guid GuidUsuario)
        {
            db.Reportes.Add(Reporte);
            // Returns the Id as it stands before saving; a key generated by the database is filled
            // in only once the context is saved.
            return Reporte.Id;
        }

        public static int Modify(Reportes Reporte, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesDataAccess.Modify(db, Reporte, GuidUsuario);
                db.SaveChanges();
            }
            return Reporte.Id;
        }

        /// <summary>
        /// Any exception from Attach is ignored. The entry is then marked Modified, so the update
        /// writes every column from the passed object.
        /// </summary>
        public static int Modify(MarketEntities db, Reportes Reporte, Guid GuidUsuario)
        {
            try {
                db.Reportes.Attach(Reporte);
            }
            catch {
                //it is an existing object 
            }
            db.Entry(Reporte).State = System.Data.Entity.EntityState.Modified;
            return Reporte.Id;
        }

        public static int Save(Reportes Reporte, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                // The result of the inner Save is overwritten after SaveChanges, so a newly
                // created report returns its generated key.
                Id = ReportesDataAccess.Save(db, Reporte, GuidUsuario);
                db.SaveChanges();
                Id = Reporte.Id;
            }
            return Id;
        }

        public static int Save(MarketEntities db, Reportes Reporte, Guid GuidUsuario)
        {
            if (ReportesDataAccess.Exists(db, Reporte.Id))
                return ReportesDataAccess.Modify(db, Reporte, GuidUsuario);
            else
                return ReportesDataAccess.Create(db, Reporte, GuidUsuario);
        }

        public static void Delete(int Id, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesDataAccess.Delete(db, Id, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Reportes Reporte, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities()) {
                db.Database.CommandTimeout = 1800;
                ReportesDataAccess.Delete(db, Reporte, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, int Id, Guid GuidUsuario)
        {
            // Finds the report in the same context and marks that tracked instance for deletion.
            ReportesDataAccess.Delete(db, ReportesDataAccess.Find(db, Id), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Reportes Reporte, Guid GuidUsuario)
        {
            // The entity is marked Deleted, so saving after this call removes the row.
            db.Entry(Reporte).State = System.Data.Entity.EntityState.Deleted;
        }
    }
}
