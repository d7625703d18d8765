using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Operaciones admitidas para la entidad Comprobantes_Deudores_Cierres.
    /// </summary>
    public class ComprobantesDeudoresCierresDataAccess
    {
        /// <summary>
        /// Recupera una entidad Comprobantes_Deudores_Cierres.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Deudores_Cierres Find(System.Guid Guid)
        {
            // Each overload without a context owns a short-lived MarketEntities, so returned
            // entities are detached once the method returns.
            using (MarketEntities db = new MarketEntities())
            {
                // The command timeout is in seconds, so 1800 means up to 30 minutes per command.
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        /// <summary>
        /// Recupera una entidad Comprobantes_Deudores_Cierres.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Deudores_Cierres Find(MarketEntities db, System.Guid Guid)
        {
            // This returns null when no row matches; inactive closing lines are returned as well,
            // because only the Guid is filtered.
            return db.Comprobantes_Deudores_Cierres.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        /// <summary>
        /// Determina la existencia de una entidad Comprobantes_Deudores_Cierres.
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
        /// Determina la existencia de una entidad Comprobantes_Deudores_Cierres.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>True=Existe la entidad; False=No existe la entidad.</returns>
        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            // Inactive rows are counted as existing, so a deleted closing line's Guid still
            // returns true here.
            return db.Comprobantes_Deudores_Cierres.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Deudores_Cierres>.</returns>
        public static List<Comprobantes_Deudores_Cierres> ListAll(System.Guid GuidComprobante)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidComprobante);
            }
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Deudores_Cierres>.</returns>
        public static List<Comprobantes_Deudores_Cierres> ListAll(MarketEntities db, System.Guid GuidComprobante)
        {
            // Only active lines of the voucher are listed, and DeleteAll relies on this list, so
            // lines already deleted are not stamped a second time.
            return db.Comprobantes_Deudores_Cierres.Where(p => p.Activo && p.GuidComprobante.Equals(GuidComprobante)).ToList();
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Adding only stages the insert; the row is written by the SaveChanges on the next
                // line.
                System.Guid _guidNew = Create(db, ComprobantesDeudoresCierre, GuidUsuario);
                db.SaveChanges();
                return _guidNew;
            }
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(MarketEntities db, Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            // A caller-supplied Guid is kept, so lines can reference each other before saving;
            // only Guid.Empty is replaced with a new one.
            if (ComprobantesDeudoresCierre.Guid == Guid.Empty)
                ComprobantesDeudoresCierre.Guid = Guid.NewGuid();
            // Every new line starts active whatever the caller set, including copies built by
            // Clone.
            ComprobantesDeudoresCierre.Activo = true;
            ComprobantesDeudoresCierre.GuidUsuarioAlta = GuidUsuario;
            // The server time overwrites any FechaAlta the caller set, such as the one Clone
            // copies from the source line.
            ComprobantesDeudoresCierre.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesDeudoresCierre.GuidUsuarioModif = GuidUsuario;
            // The modification date equals the creation date on a new line, since the single
            // server-time value is reused.
            ComprobantesDeudoresCierre.FechaModif = ComprobantesDeudoresCierre.FechaAlta;
            db.Comprobantes_Deudores_Cierres.Add(ComprobantesDeudoresCierre);
            return ComprobantesDeudoresCierre.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Changes are only staged here and are persisted by the SaveChanges on the next
                // line.
                Modify(db, ComprobantesDeudoresCierre, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesDeudoresCierre.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(MarketEntities db, Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            // Si la entidad esta siendo vista por el contexto, omitir la excepcion.
            try { db.Comprobantes_Deudores_Cierres.Attach(ComprobantesDeudoresCierre); }
            catch { }
            // Creation stamps are not set here, yet the full-entity update writes them back, so
            // the passed object must hold their stored values.
            ComprobantesDeudoresCierre.GuidUsuarioModif = GuidUsuario;
            ComprobantesDeudoresCierre.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // The Modified state makes the UPDATE cover every mapped column of the closing line.
            db.Entry(ComprobantesDeudoresCierre).State = System.Data.Entity.EntityState.Modified;
            return ComprobantesDeudoresCierre.Guid;
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // One context serves both the existence check and the write that SaveChanges
                // performs.
                System.Guid _guidSave = Save(db, ComprobantesDeudoresCierre, GuidUsuario);
                db.SaveChanges();
                return _guidSave;
            }
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Deudores_Cierres>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(MarketEntities db, Comprobantes_Deudores_Cierres ComprobantesDeudoresCierre, System.Guid GuidUsuario)
        {
            // Soft-deleted lines count as existing, so saving one goes through Modify and writes
            // the Activo value the passed object holds.
            if (ComprobantesDeudoresCierresDataAccess.Exists(db, ComprobantesDeudoresCierre.Guid))
                return ComprobantesDeudoresCierresDataAccess.Modify(db, ComprobantesDeudoresCierre, GuidUsuario);
            else
                return ComprobantesDeudoresCierresDataAccess.Create(db, ComprobantesDeudoresCierre, GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada todos los cierres de un comprobante.
        /// </summary>
        public static void DeleteAll(System.Guid GuidComprobante, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // All lines of the voucher are stamped in one context, and the single SaveChanges
                // that follows writes the whole batch together.
                DeleteAll(db, GuidComprobante, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada todos los cierres de um comprobante.
        /// </summary>
        public static void DeleteAll(MarketEntities db, System.Guid GuidComprobante, System.Guid GuidUsuario)
        {
            // ListAll materialises the active lines with ToList before the loop, so changing their
            // state inside it does not disturb the enumeration; with no active lines nothing is
            // stamped.
            foreach (Comprobantes_Deudores_Cierres y in ListAll(db, GuidComprobante))
            {
                // Each call asks the server for the time again, so lines deleted together may
                // carry slightly different deletion stamps.
                Delete(db, y, GuidUsuario);
            }
            return;
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a eliminar.</param>
        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a eliminar.</param>
        public static void Delete(Comprobantes_Deudores_Cierres Comprobantes_Deudores_Cierre, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Deudores_Cierre, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a eliminar.</param>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // When the Guid matches no row, Find returns null and the overload called next throws
            // a NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Deudores_Cierres>.
        /// </summary>
        /// <param name="Comprobantes_Deudores_Cierres">Entidad de tipo <Comprobantes_Deudores_Cierres> a eliminar.</param>
        public static void Delete(MarketEntities db, Comprobantes_Deudores_Cierres Comprobantes_Deudores_Cierre, System.Guid GuidUsuario)
        {
            // This is a soft delete: the line stays in the table with Activo false and drops out
            // of ListAll.
            Comprobantes_Deudores_Cierre.Activo = false;
            Comprobantes_Deudores_Cierre.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Deudores_Cierre.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Deudores_Cierre.GuidUsuarioBaja = GuidUsuario;
            // The deletion date reuses the modification stamp, so both are always equal here.
            Comprobantes_Deudores_Cierre.FechaBaja = Comprobantes_Deudores_Cierre.FechaModif;
            db.Entry(Comprobantes_Deudores_Cierre).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Devuelve un cierre de comprobantes deudores.
        /// </summary>
        public static Comprobantes_Deudores_Cierres Clone(Comprobantes_Deudores_Cierres cierre, Guid? guidComprobante = null)
        {
            // The copy leaves Guid at Guid.Empty and the audit users unset, so Create or Save
            // assigns a new key and fresh stamps when it is persisted.
            Comprobantes_Deudores_Cierres item = new Comprobantes_Deudores_Cierres();
            // Passing guidComprobante moves the copy to another voucher; with null the copy stays
            // on the source line's voucher.
            item.GuidComprobante = guidComprobante ?? cierre.GuidComprobante;
            item.GuidComprobCierreAgrupa = cierre.GuidComprobCierreAgrupa;
            item.GuidComprobCierreDetalle = cierre.GuidComprobCierreDetalle;
            item.IdIvaAgrupador = cierre.IdIvaAgrupador;
            item.Descripcion = cierre.Descripcion;
            item.Importe = cierre.Importe;
            item.CierreImpreso = cierre.CierreImpreso;
            item.OrdenCierreImpreso = cierre.OrdenCierreImpreso;
            item.BaseImponible = cierre.BaseImponible;
            item.Alicuota = cierre.Alicuota;
            item.ImporteSinDcto = cierre.ImporteSinDcto;
            item.IdIvaRefValorExterno = cierre.IdIvaRefValorExterno;
            // FechaAlta is copied, but Create overwrites it with the server time, so it only
            // survives when the copy is never passed through Create.
            item.FechaAlta = cierre.FechaAlta;
            item.ImporteNCDcto = cierre.ImporteNCDcto;
            item.CoeficienteCalculoBaseInponible = cierre.CoeficienteCalculoBaseInponible;
            item.PorcNoReten = cierre.PorcNoReten;
            item.FecVtoAplicDcto = cierre.FecVtoAplicDcto;
            return item;
        }
    }
}
