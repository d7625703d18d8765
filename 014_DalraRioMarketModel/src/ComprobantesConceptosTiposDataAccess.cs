using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Comprobantes_Conceptos_Tipos
    /// </summary>
    public class ComprobantesConceptosTiposDataAccess
    {
        /// <summary>
        /// Recupera una entidad Comprobantes_Conceptos_Tipos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Conceptos_Tipos Find(System.Guid Guid)
        {
            // Each overload without a context opens its own MarketEntities and disposes it before
            // returning, so entities it hands back are detached and any lazy navigation on them
            // cannot load afterwards.
            using (MarketEntities db = new MarketEntities())
            {
                // The command timeout is in seconds, so 1800 lets a single query run up to 30
                // minutes before the provider aborts it.
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        /// <summary>
        /// Recupera una entidad Comprobantes_Conceptos_Tipos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>Instancia de la entidad.</returns>
        public static Comprobantes_Conceptos_Tipos Find(MarketEntities db, System.Guid Guid)
        {
            // FirstOrDefault returns null when no row has this Guid, and inactive rows are
            // returned too, because the filter is on Guid only.
            return db.Comprobantes_Conceptos_Tipos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        /// <summary>
        /// Determina la existencia de una entidad Comprobantes_Conceptos_Tipos.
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
        /// Determina la existencia de una entidad Comprobantes_Conceptos_Tipos.
        /// </summary>
        /// <param name="Guid">Determina la entidad a recuperar.</param>
        /// <returns>True=Existe la entidad; False=No existe la entidad.</returns>
        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            // This counts soft-deleted rows as well, so a Guid whose record has Activo false still
            // reports true here.
            return db.Comprobantes_Conceptos_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Conceptos_Tipos>.</returns>
        public static List<Comprobantes_Conceptos_Tipos> ListAll(System.Guid GuidEmpresa, int IdSubDiarioTipo)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa,IdSubDiarioTipo);
            }
        }

        /// <summary>
        /// Recupera un listado de entidades <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <returns>Colección de entidades <Comprobantes_Conceptos_Tipos>.</returns>
        public static List<Comprobantes_Conceptos_Tipos> ListAll(MarketEntities db, System.Guid GuidEmpresa, int IdSubDiarioTipo)
        {
            // Only active rows are listed; records soft-deleted through Delete drop out of this
            // list but remain reachable through Find.
            return db.Comprobantes_Conceptos_Tipos.Where(p => p.Activo && p.GuidEmpresa.Equals(GuidEmpresa) && p.IdSubDiarioTipo.Equals(IdSubDiarioTipo)).ToList();
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Create only adds the entity to the context; the row is written by the
                // SaveChanges that follows in this same context.
                System.Guid _guidNew = Create(db, ComprobantesConceptosTipo, GuidUsuario);
                db.SaveChanges();
                return _guidNew;
            }
        }

        /// <summary>
        /// Persiste una nueva entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Create(MarketEntities db, Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            // A caller may supply its own Guid to know the key in advance; only Guid.Empty gets a
            // new one, so a supplied Guid that already exists fails on insert.
            if (ComprobantesConceptosTipo.Guid == Guid.Empty)
                ComprobantesConceptosTipo.Guid = Guid.NewGuid();
            // Every new record starts active whatever the caller set, and the creating user is
            // also recorded as the last modifier.
            ComprobantesConceptosTipo.Activo = true;
            ComprobantesConceptosTipo.GuidUsuarioAlta = GuidUsuario;
            ComprobantesConceptosTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesConceptosTipo.GuidUsuarioModif = GuidUsuario;
            // The modification date reuses the creation value instead of asking the server again,
            // so both stamps are equal on a new record.
            ComprobantesConceptosTipo.FechaModif = ComprobantesConceptosTipo.FechaAlta;
            db.Comprobantes_Conceptos_Tipos.Add(ComprobantesConceptosTipo);
            return ComprobantesConceptosTipo.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Modify marks the entity as modified in this context, and nothing reaches the
                // database until the SaveChanges on the next line.
                Modify(db, ComprobantesConceptosTipo, GuidUsuario);
                db.SaveChanges();
            }
            // The Guid is read from the caller's object after the context is disposed, which works
            // because it is a plain property of that object.
            return ComprobantesConceptosTipo.Guid;
        }

        /// <summary>
        /// Persiste los cambios realizados a la entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Modify(MarketEntities db, Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            // Si la entidad esta siendo vista por el contexto, omitir la excepcion.
            try { db.Comprobantes_Conceptos_Tipos.Attach(ComprobantesConceptosTipo); }
            catch { }
            // The creation fields are left as the caller sent them, and marking the whole entity
            // Modified writes them back too, so they must still hold their stored values.
            ComprobantesConceptosTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesConceptosTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified makes every mapped column part of the update, not only
            // the ones changed here.
            db.Entry(ComprobantesConceptosTipo).State = System.Data.Entity.EntityState.Modified;
            return ComprobantesConceptosTipo.Guid;
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Save and the SaveChanges that follows share one context, so the existence check
                // and the write happen on the same connection.
                System.Guid _guidSave = Save(db, ComprobantesConceptosTipo, GuidUsuario);
                db.SaveChanges();
                return _guidSave;
            }
        }

        /// <summary>
        /// Persiste una entidad de tipo <Comprobantes_Conceptos_Tipos>.
        /// La entidad se persiste en alta o modificacion.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a persistir.</param>
        /// <returns>Guid. Entidad persistida.</returns>
        public static System.Guid Save(MarketEntities db, Comprobantes_Conceptos_Tipos ComprobantesConceptosTipo, System.Guid GuidUsuario)
        {
            // Exists also matches soft-deleted rows, so saving a record whose Guid belongs to a
            // deleted one takes the Modify path, and Activo is then written as the caller's object
            // holds it.
            if (ComprobantesConceptosTiposDataAccess.Exists(db, ComprobantesConceptosTipo.Guid))
                return ComprobantesConceptosTiposDataAccess.Modify(db, ComprobantesConceptosTipo, GuidUsuario);
            else
                return ComprobantesConceptosTiposDataAccess.Create(db, ComprobantesConceptosTipo, GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a eliminar.</param>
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
        /// Marca como eliminada una entidad <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a eliminar.</param>
        public static void Delete(Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Conceptos_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a eliminar.</param>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the overload called next then
            // dereferences it, so an unknown Guid ends in a NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Marca como eliminada una entidad <Comprobantes_Conceptos_Tipos>.
        /// </summary>
        /// <param name="Comprobantes_Conceptos_Tipos">Entidad de tipo <Comprobantes_Conceptos_Tipos> a eliminar.</param>
        public static void Delete(MarketEntities db, Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipo, System.Guid GuidUsuario)
        {
            // This is a soft delete: the row stays in the table with Activo false and deletion
            // stamps, and no DELETE statement is ever issued.
            Comprobantes_Conceptos_Tipo.Activo = false;
            Comprobantes_Conceptos_Tipo.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Conceptos_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Conceptos_Tipo.GuidUsuarioBaja = GuidUsuario;
            // The deletion date reuses the modification stamp, so both dates are equal on a
            // deleted record.
            Comprobantes_Conceptos_Tipo.FechaBaja = Comprobantes_Conceptos_Tipo.FechaModif;
            // The whole entity is marked modified, so every column of the passed object is
            // written, including fields the caller may have changed.
            db.Entry(Comprobantes_Conceptos_Tipo).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
