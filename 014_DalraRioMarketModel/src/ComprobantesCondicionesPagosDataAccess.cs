using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Operaciones admitidas para la entidad Comprobantes_Condiciones_Pagos.
    /// </summary>
    public class ComprobantesCondicionesPagosDataAccess
    {
        /// <summary>
        /// Recupera una entidad Comprobantes_Condiciones_Pagos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Condiciones_Pagos Find(System.Guid Guid)
        {
            // Each overload without a context opens its own MarketEntities and disposes it before
            // returning, so entities it hands back are detached from any context.
            using (MarketEntities db = new MarketEntities())
            {
                // The command timeout is in seconds, so 1800 allows a single query up to 30
                // minutes.
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        /// <summary>
        /// Recupera una entidad Comprobantes_Condiciones_Pagos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Condiciones_Pagos Find(MarketEntities db, System.Guid Guid)
        {
            // FirstOrDefault returns null when no row matches, and inactive rows are found as well
            // because only the Guid is filtered.
            return db.Comprobantes_Condiciones_Pagos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        /// <summary>
        /// Determina la existencia de una entidad Comprobantes_Condiciones_Pagos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>True=Existe la entidad; False=No existe la entidad.</returns>
        public static bool Exists(System.Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        /// <summary>
        /// Determina la existencia de una entidad Comprobantes_Condiciones_Pagos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>True=Existe la entidad; False=No existe la entidad.</returns>
        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            // Soft-deleted rows are counted too, so this returns true for a Guid whose record has
            // Activo false.
            return db.Comprobantes_Condiciones_Pagos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Condiciones_Pagos>.</returns>
        public static List<Comprobantes_Condiciones_Pagos> ListAll(System.Guid GuidEmpresa, int IdSubDiarioTipo)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, IdSubDiarioTipo);
            }
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Condiciones_Pagos>.</returns>
        public static List<Comprobantes_Condiciones_Pagos> ListAll(MarketEntities db, System.Guid GuidEmpresa, int IdSubDiarioTipo)
        {
            // Only active payment conditions of the company and sub-journal type are listed, so
            // soft-deleted ones are left out.
            return db.Comprobantes_Condiciones_Pagos.Where(p => p.GuidEmpresa.Equals(GuidEmpresa) && p.IdSubDiarioTipo.Equals(IdSubDiarioTipo) && p.Activo == true).ToList();
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The entity is only added to the context here, and the row is inserted by the
                // SaveChanges on the next line.
                System.Guid _guidNew = Create(db, ComprobantesCondicionesPago, GuidUsuario);
                db.SaveChanges();
                return _guidNew;
            }
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(MarketEntities db, Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            // Only Guid.Empty gets a new key, so callers may fix the Guid in advance, and a
            // duplicate supplied Guid fails when the changes are saved.
            if (ComprobantesCondicionesPago.Guid == Guid.Empty)
                ComprobantesCondicionesPago.Guid = Guid.NewGuid();
            // New records are always created active, and the creator is also stamped as the last
            // modifier.
            ComprobantesCondicionesPago.Activo = true;
            ComprobantesCondicionesPago.GuidUsuarioAlta = GuidUsuario;
            ComprobantesCondicionesPago.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesCondicionesPago.GuidUsuarioModif = GuidUsuario;
            // Reusing the creation value keeps both dates identical on a new record and avoids a
            // second server-time query.
            ComprobantesCondicionesPago.FechaModif = ComprobantesCondicionesPago.FechaAlta;
            db.Comprobantes_Condiciones_Pagos.Add(ComprobantesCondicionesPago);
            return ComprobantesCondicionesPago.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Changes are only staged in the context here, and they reach the database with
                // the SaveChanges that follows.
                Modify(db, ComprobantesCondicionesPago, GuidUsuario);
                db.SaveChanges();
            }
            // The Guid is read from the caller's object after disposal, which needs no open
            // context.
            return ComprobantesCondicionesPago.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(MarketEntities db, Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            // Si la entidad esta siendo vista por el contexto, omitir la excepcion.
            try { db.Comprobantes_Condiciones_Pagos.Attach(ComprobantesCondicionesPago); }
            catch { }
            // Creation stamps are not touched here, yet the full-entity update writes them back,
            // so the caller's object must still carry their stored values.
            ComprobantesCondicionesPago.GuidUsuarioModif = GuidUsuario;
            ComprobantesCondicionesPago.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // The Modified state includes every mapped column in the UPDATE, not just the audit
            // fields set above.
            db.Entry(ComprobantesCondicionesPago).State = System.Data.Entity.EntityState.Modified;
            return ComprobantesCondicionesPago.Guid;
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Save and SaveChanges share one context, so the existence check and the write
                // happen on the same connection.
                System.Guid _guidSave = Save(db, ComprobantesCondicionesPago, GuidUsuario);
                db.SaveChanges();
                return _guidSave;
            }
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Condiciones_Pagos>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(MarketEntities db, Comprobantes_Condiciones_Pagos ComprobantesCondicionesPago, System.Guid GuidUsuario)
        {
            // A soft-deleted record still counts as existing here, so saving it goes through
            // Modify and keeps whatever Activo value the passed object holds.
            if (ComprobantesCondicionesPagosDataAccess.Exists(db, ComprobantesCondicionesPago.Guid))
                return ComprobantesCondicionesPagosDataAccess.Modify(db, ComprobantesCondicionesPago, GuidUsuario);
            else
                return ComprobantesCondicionesPagosDataAccess.Create(db, ComprobantesCondicionesPago, GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a eliminar.</param>
        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            // The delete is staged and saved within one short-lived context that is disposed once
            // SaveChanges returns.
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a eliminar.</param>
        public static void Delete(Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pago, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Condiciones_Pago, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a eliminar.</param>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // An unknown Guid makes Find return null, and the overload called next throws a
            // NullReferenceException on it.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Condiciones_Pagos>.
        /// </summary>
        /// <param name="Comprobantes_Condiciones_Pagos">Entidad de tipo <Comprobantes_Condiciones_Pagos> a eliminar.</param>
        public static void Delete(MarketEntities db, Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pago, System.Guid GuidUsuario)
        {
            // This is a soft delete: the row is kept with Activo false, so Find and Exists still
            // see it.
            Comprobantes_Condiciones_Pago.Activo = false;
            Comprobantes_Condiciones_Pago.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Condiciones_Pago.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Condiciones_Pago.GuidUsuarioBaja = GuidUsuario;
            // The deletion date reuses the modification stamp, so both dates are always equal on a
            // deleted record.
            Comprobantes_Condiciones_Pago.FechaBaja = Comprobantes_Condiciones_Pago.FechaModif;
            // Marking the whole entity Modified writes all of its columns, including any other
            // fields changed on the passed object.
            db.Entry(Comprobantes_Condiciones_Pago).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
