/*
 * Reads and writes Parametros rows through Entity Framework, by numeric Id or by text Clave. Each
 * operation comes in two forms. One form opens its own MarketEntities context with an 1800-second
 * command timeout, calls the other form and, for writes, calls SaveChanges before disposing the
 * context. The other form takes a caller's context and only stages changes, so that caller must
 * call SaveChanges itself. Every write stamps the acting user and a server time taken through
 * MarketDateTimeDataAccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ParametrosDataAccess
    {
        #region Find
        public static Parametros Find(int Id)
        {
            Parametros oParametro;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oParametro = Find(db, Id);
            }
            return oParametro;
        }

        public static Parametros Find(MarketEntities db, int Id)
        {
            // Returns null when no row has this Id.
            return db.Parametros.Where(p => p.Id.Equals(Id)).FirstOrDefault();
        }

        public static Parametros Find(string Clave)
        {
            Parametros oParametro;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oParametro = Find(db, Clave);
            }
            return oParametro;
        }

        public static Parametros Find(MarketEntities db, string Clave)
        {
            // Returns null when no row has this Clave; the comparison runs in the database query
            // rather than in memory.
            return db.Parametros.Where(p => p.Clave.Equals(Clave)).FirstOrDefault();
        }
        #endregion

        #region Exists
        public static bool Exists(int Id)
        {
            bool exists;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                exists = Exists(db, Id);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // Counts the matches in the database instead of loading rows; any count above zero
            // means the Id is already used.
            return db.Parametros.Where(p => p.Id.Equals(Id)).Count() > 0;
        }
        #endregion

        #region List
        public static List<Parametros> ListAll()
        {
            List<Parametros> ParametrosList;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                ParametrosList = ListAll(db);
            }
            return ParametrosList;
        }

        public static List<Parametros> ListAll(MarketEntities db)
        {
            return db.Parametros.ToList();
        }
        #endregion

        #region Create
        /// <summary>
        /// The returned Id is read after SaveChanges runs, so a store-generated key is already
        /// filled in at that point.
        /// </summary>
        public static int Create(Parametros Parametro, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Create(db, Parametro, GuidUsuario);
                db.SaveChanges();
                Id = Parametro.Id;
            }
            return Id;
        }

        /// <summary>
        /// Stages an insert without saving. The Id returned is whatever the entity holds at this
        /// point, before SaveChanges has run.
        /// </summary>
        public static int Create(MarketEntities db, Parametros Parametro, Guid GuidUsuario)
        {
            Parametro.GuidUsuarioModif = GuidUsuario;
            Parametro.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Parametros.Add(Parametro);
            return Parametro.Id;
        }
        #endregion

        #region Update
        public static int Modify(Parametros Parametro, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Parametro, GuidUsuario);
                db.SaveChanges();
            }
            return Parametro.Id;
        }

        public static int Modify(MarketEntities db, Parametros Parametro, Guid GuidUsuario)
        {
            try
            {
                // Attach throws when this context already tracks another instance with the same
                // key. The exception is swallowed so the method also accepts entities that came
                // from other contexts or were built by the caller.
                db.Parametros.Attach(Parametro);
            }
            catch
            { }
            Parametro.GuidUsuarioModif = GuidUsuario;
            Parametro.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the whole entry Modified makes SaveChanges write every column from this
            // object, not only the two audit fields, so all its properties must carry their
            // intended values.
            db.Entry(Parametro).State = System.Data.Entity.EntityState.Modified;

            return Parametro.Id;
        }
        #endregion

        #region Update
        public static void Modify(string Clave, object Valor, Guid GuidUsuario)
        {
           using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Clave, Valor, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// When no row has the Clave, nothing is staged, and the later SaveChanges writes nothing
        /// for it.
        /// </summary>
        public static void Modify(MarketEntities db, string Clave, object Valor, Guid GuidUsuario)
        {
            Parametros Parametro = Find(db, Clave);
            if (Parametro != null)
            {
                // Any value is stored as its ToString text, so Valor must not be null. For
                // example, 15 is stored as "15" and true as "True".
                Parametro.ValorDefault = Valor.ToString();
                Parametro.GuidUsuarioModif = GuidUsuario;
                Parametro.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

                db.Entry(Parametro).State = System.Data.Entity.EntityState.Modified;
            }
        }

        #endregion

        #region Save
        public static int Save(Parametros Parametro, Guid GuidUsuario)
        {
            int Id;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Save(db, Parametro, GuidUsuario);
                db.SaveChanges();
                Id = Parametro.Id;
            }
            return Id;
        }

        public static int Save(MarketEntities db, Parametros Parametro, Guid GuidUsuario)
        {
            // Chooses update or insert by looking up the Id in the database. An Id of 0 that no
            // row uses is inserted, while an Id already present overwrites that row.
            if (Exists(db, Parametro.Id))
                return Modify(db, Parametro, GuidUsuario);
            else
                return Create(db, Parametro, GuidUsuario);
        }
        #endregion
    }
}
