/*
 * Looks up, lists and writes Localidades rows by integer Id through Entity Framework. Each
 * operation has an overload that opens its own MarketEntities context with an 1800-second command
 * timeout and saves, and one that works on a caller's context and only stages changes. Save picks
 * Modify or Create by whether the Id already exists. Unlike the Guid-keyed classes, writes here
 * set no audit fields and no active flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class LocalidadesDataAccess
    {
        public static Localidades Find(int Id)
        {
            Localidades Localidad;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Localidad = Find(db, Id);
            }

            return Localidad;
        }

        public static Localidades Find(MarketEntities db, int Id)
        {
            // FirstOrDefault gives null when no row has this Id.
            return db.Localidades.Where(p => p.Id.Equals(Id)).FirstOrDefault();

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
            return db.Localidades.Where(p => p.Id.Equals(Id)).Count() > 0; 

        }

        public static List<Localidades> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db);
            }
        }


        public static List<Localidades> ListAll(MarketEntities db)
        {
            return db.Localidades.ToList();
        }

        public static List<Localidades> ListAll(int idProvincia)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db, idProvincia);
            }
        }


        public static List<Localidades> ListAll(MarketEntities db, int idProvincia)
        {
            // Filters by IdProvincia only; a value with no rows gives an empty list.
            return db.Localidades.Where(p => p.IdProvincia == idProvincia).ToList();
        }


        public static Int32 Create(Localidades Localidad, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Int32 iIdLocalidad = Create(db, Localidad, GuidUsuario);

                db.SaveChanges();

                // The Id is read from the entity after SaveChanges, so a key filled in by the save
                // is what is returned; the value from the staging overload is not used.
                return Localidad.Id;
            }
        }

        public static Int32 Create(MarketEntities db, Localidades Localidad, Guid GuidUsuario)
        {
            // Add stages an insert of the entity exactly as given.
            db.Localidades.Add(Localidad);

            // Returns whatever Id the entity holds before any save.
            return Localidad.Id;
        }

        public static Int32 Modify(Localidades Localidad, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, Localidad, GuidUsuario);

                db.SaveChanges();
            }

            return Localidad.Id;
        }

        /// <summary>
        /// Attaches the entity and marks it Modified, so SaveChanges on the same
        /// context writes its values.
        /// </summary>
        public static Int32 Modify(MarketEntities db, Localidades Localidad, Guid GuidUsuario)
        {
            // Both calls share one try. If Attach throws, the state is not set and the exception
            // is ignored, so the entity is not marked Modified and SaveChanges does not write it.
            try
            {
                db.Localidades.Attach(Localidad);
                db.Entry(Localidad).State = EntityState.Modified;
            }
            catch { }

            return Localidad.Id;
        }


        public static Int32 Save(Localidades Localidad, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Int32 iIdLocalidad = Save(db, Localidad, GuidUsuario);

                db.SaveChanges();

                return iIdLocalidad;
            }
        }

        public static Int32 Save(MarketEntities db, Localidades Localidad, Guid GuidUsuario)
        {
            // Exists decides: a stored Id is updated, and any Id not found is inserted.
            if (Exists(db, Localidad.Id))
                return Modify(db, Localidad, GuidUsuario);
            else
                return Create(db, Localidad, GuidUsuario);
        }

    }
}
