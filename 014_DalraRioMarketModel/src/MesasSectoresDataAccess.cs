/*
 * Reads and writes Mesas_Sectores rows through the MarketEntities context, stamping the acting
 * user and a server timestamp on every write and removing rows by soft delete. Each operation
 * comes in two overloads. The one that takes a context only stages work. The other opens its own
 * context with a thirty-minute command timeout, delegates to the first, calls SaveChanges for
 * writes and disposes the context. Save picks Modify or Create by checking whether the object's
 * Guid is already stored.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;

    public class MesasSectoresDataAccess
    {

        #region GET

        /// <summary>
        /// Obtenemos el MesasSectores de la base de datos
        /// </summary>
        public static Mesas_Sectores Find(Guid Guid)
        {
            Mesas_Sectores MesasSector;
            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 30 * 60 gives 1800 seconds, thirty minutes, for
                // each command run on this context.
                db.Database.CommandTimeout = 30 * 60;
                MesasSector = Find(db, Guid);
            }

            return MesasSector;
        }

        /// <summary>
        /// Returns the first row with that Guid, or null when none matches; the result is tracked
        /// by the caller's context, so a later Modify or Delete on the same context works on this
        /// instance.
        /// </summary>
        public static Mesas_Sectores Find(MarketEntities db, Guid Guid)
        {
            return db.Mesas_Sectores.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Count() > 0 runs a counting query on the server; a row with Activo false still
            // counts as existing.
            return db.Mesas_Sectores.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Mesas_Sectores> ListAll(Guid GuidEmpresa)
        {
            List<Mesas_Sectores> Mesas_Sectores;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Mesas_Sectores = ListAll(db, GuidEmpresa);
            }

            return Mesas_Sectores;
        }

        public static List<Mesas_Sectores> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Filters only by company Guid, so soft-deleted rows with Activo false are included in
            // the result.
            return db.Mesas_Sectores.Where(p => p.GuidEmpresa == GuidEmpresa).ToList();
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Metodo que crea en la tabla MesasSectores
        /// </summary>
        public static Guid Create(Mesas_Sectores MesasSector, Guid GuidUsuario)
        {
            Guid GuidMesasSector;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                GuidMesasSector = Create(db, MesasSector, GuidUsuario);
                db.SaveChanges();
            }

            return GuidMesasSector;
        }

        /// <summary>
        /// Stages the insert without saving; the caller's SaveChanges writes it. A caller-supplied
        /// Guid is kept and only Guid.Empty is replaced, so the returned Guid is the key the row
        /// will be stored under.
        /// </summary>
        public static Guid Create(MarketEntities db, Mesas_Sectores MesasSector, Guid GuidUsuario)
        {

            if (MesasSector.Guid == Guid.Empty)
                MesasSector.Guid = Guid.NewGuid();

            MesasSector.Activo = true;

            MesasSector.GuidUsuarioAlta = GuidUsuario;
            // A single server-time read feeds both dates, so FechaModif equals FechaAlta exactly
            // on a new row.
            MesasSector.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            MesasSector.GuidUsuarioModif = GuidUsuario;
            MesasSector.FechaModif = MesasSector.FechaAlta;

            db.Mesas_Sectores.Add(MesasSector);

            return MesasSector.Guid;
        }

        #endregion

        #region UPDATE
        /// <summary>
        /// Metodo que modifica en la tabla MesasSectores
        /// </summary>
        public static Guid Modify(Mesas_Sectores MesasSector, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, MesasSector, GuidUsuario);                
                db.SaveChanges();
            }

            return MesasSector.Guid;
        }

        /// <summary>
        /// Marks the whole entity Modified, so SaveChanges writes every mapped column from this
        /// object, not only the changed ones; values the caller left unset overwrite what is
        /// stored.
        /// </summary>
        public static Guid Modify(MarketEntities db, Mesas_Sectores MesasSector, Guid GuidUsuario)
        {
            try
            {
                // Attach can throw, for example when another instance with the same key is already
                // tracked; the empty catch lets the method go on to stamp the audit fields and set
                // the state.
                db.Mesas_Sectores.Attach(MesasSector);
            }
            catch { }

            MesasSector.GuidUsuarioModif = GuidUsuario;
            MesasSector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(MesasSector).State = EntityState.Modified;

            return MesasSector.Guid;
        }

        public static Guid Save(Mesas_Sectores MesasSector, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, MesasSector, GuidUsuario);
                db.SaveChanges();
            }

            return Guid;
        }

        /// <summary>
        /// Dispatches by existence: an object whose Guid matches a stored row is updated, any other
        /// is inserted, and Create gives it a fresh Guid if its Guid is empty.
        /// </summary>
        public static Guid Save(MarketEntities db, Mesas_Sectores MesasSector, Guid GuidUsuario)
        {
            if (Exists(db, MesasSector.Guid))
                return Modify(db, MesasSector, GuidUsuario);
            else
                return Create(db, MesasSector, GuidUsuario);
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

        /// <summary>
        /// Accepts an object loaded elsewhere; setting its state to Modified in the inner overload
        /// attaches it to this new context before SaveChanges.
        /// </summary>
        public static void Delete(Mesas_Sectores Mesas_Sector, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Mesas_Sector, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the row in the same context it then changes; the Guid must match a row, since Find
        /// returns null otherwise and the next overload dereferences the result.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Activo false, and FechaBaja copies
        /// FechaModif, so both come from one server-time read. Setting the state to Modified
        /// attaches a detached object and writes all of its columns.
        /// </summary>
        public static void Delete(MarketEntities db, Mesas_Sectores Mesas_Sector, Guid GuidUsuario)
        {
            Mesas_Sector.Activo = false;
            Mesas_Sector.GuidUsuarioModif = GuidUsuario;
            Mesas_Sector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Mesas_Sector.GuidUsuarioBaja = GuidUsuario;
            Mesas_Sector.FechaBaja = Mesas_Sector.FechaModif;

            db.Entry(Mesas_Sector).State = EntityState.Modified;
        }
        #endregion
    }
}
