/*
 * Loads, checks, lists and writes province rows through the Entity Framework context
 * MarketEntities. Every operation has two overloads: one opens its own context with an 1800-second
 * command timeout, delegates to the other, and disposes the context afterwards. The other overload
 * works on a context the caller passes in. The write overloads that open their own context call
 * SaveChanges themselves, while the context-taking overloads leave saving to the caller, so
 * several changes can be saved together.
 */
using System; 
using System.Data; 
using System.Data.SqlClient;
using DalraRio.Market.Entities; 
using System.Linq;
using System.Linq.Expressions;
using DalraRio.Logging;

namespace DalraRio.Market.Model
{
    public class ProvinciasDataAccess
    {
        public static Provincias Find(int Id)
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                return Find(db, Id);
            }
        }

        /// <summary>
        /// Returns null when no row has this Id.
        /// </summary>
        public static Provincias Find(MarketEntities db, int Id)
        {
            return db.Provincias
                .Where(p => p.Id.Equals(Id))
                .FirstOrDefault();
        }

        public static bool Exists(int Id)
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                return Exists(db, Id);
            }
        }

        /// <summary>
        /// Runs a count query against the database, so it ignores entities that were added to the
        /// context but not yet saved.
        /// </summary>
        public static bool Exists(MarketEntities db, int Id)
        {
            return db.Provincias
                .Where(p => p.Id.Equals(Id))
                .Count() > 0;
        }
        public static System.Collections.Generic.List<Provincias> ListAll()
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                return ListAll(db);
            }
        }
        public static System.Collections.Generic.List<Provincias> ListAll(MarketEntities db)
        {
            return db.Provincias
                .ToList();
        }

        public static int Create(Provincias Provincia, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                int retorno = Create(db, Provincia, GuidUsuario);
                db.SaveChanges();
                return retorno;
            }
        }

        /// <summary>
        /// The Id is read right after Add and before any SaveChanges, so it is whatever value the
        /// entity already carried.
        /// </summary>
        public static int Create(MarketEntities db, Provincias Provincia, System.Guid GuidUsuario)
        {
            db.Provincias.Add(Provincia);
            return Provincia.Id;
        }

        public static int Modify(Provincias Provincia, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                Modify(db, Provincia, GuidUsuario);
                db.SaveChanges();
            }
            return Provincia.Id;
        }

        public static int Modify(MarketEntities db, Provincias Provincia, System.Guid GuidUsuario)
        {
			try{ 
                // Two instances with the same key cannot both be tracked by one context. If
                // another instance with this Id is already tracked, its values are overwritten
                // from the passed object and that instance is marked Modified instead.
                var tracked = db.Provincias.Local.FirstOrDefault(p => p.Id == Provincia.Id);
                if (tracked != null && !ReferenceEquals(tracked, Provincia))
                {
                    db.Entry(tracked).CurrentValues.SetValues(Provincia);
                    Provincia = tracked;
                }
                else
                    db.Provincias.Attach(Provincia);
                db.Entry(Provincia).State = System.Data.Entity.EntityState.Modified;
            }catch{} 
            return Provincia.Id;
        }
        public static int Save(Provincias Provincia, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
				db.Database.CommandTimeout = 1800; 
                int retorno = Save(db, Provincia, GuidUsuario);
                db.SaveChanges();
                return retorno;
            }
        }
        /// <summary>
        /// Chooses insert or update by asking the database whether the Id exists. For example, Id 5
        /// with a saved row goes to Modify, and Id 0 with no matching row goes to Create.
        /// </summary>
        public static int Save(MarketEntities db, Provincias Provincia, System.Guid GuidUsuario)
        {
            if (Exists(db, Provincia.Id))
                 return Modify(db, Provincia, GuidUsuario); 
            else 
                 return Create(db, Provincia, GuidUsuario);
        }
    }
}
