/*
 * Provides lookup, insert, update and soft-delete operations on the Monedas table of
 * MarketEntities. Overloads that take a context stage changes only. Their companions wrap them in
 * a new context with a 1800-second command timeout and, for writes, a SaveChanges call. Every
 * write stamps the acting user and a timestamp from MarketDateTimeDataAccess.GetServerTime. Save
 * routes to Modify when the Guid is already stored and to Create otherwise. Delete only clears
 * Activo and records who removed the row and when.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;



    public class MonedasDataAccess
    {

        #region GET

        /// <summary>
        /// Obtenemos el Moneda de la base de datos
        /// </summary>
        public static Monedas Find(Guid Guid)
        {
            Monedas Moneda;
            using (MarketEntities db = new MarketEntities())
            {
                // 30 * 60 seconds is 1800 seconds, the limit for each command issued on this
                // context.
                db.Database.CommandTimeout = 30 * 60;
                Moneda = Find(db, Guid);
            }

            return Moneda;
        }

        public static Monedas Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault yields null when no currency has this Guid.
            return db.Monedas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Counts matches regardless of Activo, so a soft-deleted currency still exists here
            // and Save on it takes the update path.
            return db.Monedas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Monedas> ListAll()
        {
            List<Monedas> Moneda;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                // ToList in the inner overload materialises the rows before the context is
                // disposed, so the returned list is usable after this method returns.
                Moneda = ListAll(db);
            }

            return Moneda;
        }

        public static List<Monedas> ListAll(MarketEntities db)
        {
            // Unfiltered: loads every currency, inactive ones included, into memory.
            return db.Monedas.ToList();
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Metodo que crea en la tabla Monedas
        /// </summary>
        public static Guid Create(Monedas Moneda, Guid GuidUsuario)
        {
            Guid GuidMonedas;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                GuidMonedas = Create(db, Moneda, GuidUsuario);
                db.SaveChanges();
            }

            return GuidMonedas;
        }

        /// <summary>
        /// Only stages the Add; nothing reaches the database until the caller saves. Activo is
        /// forced true and the audit fields are overwritten, whatever the caller set on them.
        /// </summary>
        public static Guid Create(MarketEntities db, Monedas Moneda, Guid GuidUsuario)
        {

            if (Moneda.Guid == Guid.Empty)
                Moneda.Guid = Guid.NewGuid();

            Moneda.Activo = true;

            Moneda.GuidUsuarioAlta = GuidUsuario;
            Moneda.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Moneda.GuidUsuarioModif = GuidUsuario;
            // FechaModif copies FechaAlta instead of reading the server clock again, so the two
            // dates match exactly on insert.
            Moneda.FechaModif = Moneda.FechaAlta;

            db.Monedas.Add(Moneda);

            return Moneda.Guid;
        }

        #endregion

        #region UPDATE
        /// <summary>
        /// Metodo que modifica en la tabla Monedas
        /// </summary>
        public static Guid Modify(Monedas Moneda, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, Moneda, GuidUsuario);                
                db.SaveChanges();
            }

            return Moneda.Guid;
        }

        /// <summary>
        /// Stages an update of every mapped column from the given object, after stamping the
        /// modifying user and server time.
        /// </summary>
        public static Guid Modify(MarketEntities db, Monedas Moneda, Guid GuidUsuario)
        {
            try
            {
                // Attach can throw, for instance when another instance with the same key is
                // already tracked; the empty catch lets the method continue to the audit stamp and
                // state change.
                db.Monedas.Attach(Moneda);
            }
            catch { }

            Moneda.GuidUsuarioModif = GuidUsuario;
            Moneda.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(Moneda).State = EntityState.Modified;

            return Moneda.Guid;
        }

        public static Guid Save(Monedas Moneda, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, Moneda, GuidUsuario);
                db.SaveChanges();
            }

            return Guid;
        }

        /// <summary>
        /// An object whose Guid matches a stored row is updated; any other is inserted, with Create
        /// assigning a new Guid when its Guid is empty.
        /// </summary>
        public static Guid Save(MarketEntities db, Monedas Moneda, Guid GuidUsuario)
        {
            if (Exists(db, Moneda.Guid))
                return Modify(db, Moneda, GuidUsuario);
            else
                return Create(db, Moneda, GuidUsuario);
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

        public static void Delete(Monedas Moneda, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Moneda, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find and the soft delete share one context, so the loaded row is already tracked when
        /// its state is set to Modified; the Guid must match a row, or Find returns null and the
        /// next overload dereferences it.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Monedas Moneda, Guid GuidUsuario)
        {
            // The row is kept, not removed. FechaBaja takes the same server time as FechaModif,
            // and the Modified state writes every column of this object.
            Moneda.Activo = false;
            Moneda.GuidUsuarioModif = GuidUsuario;
            Moneda.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Moneda.GuidUsuarioBaja = GuidUsuario;
            Moneda.FechaBaja = Moneda.FechaModif;

            db.Entry(Moneda).State = EntityState.Modified;
        }
        #endregion
    }
}
