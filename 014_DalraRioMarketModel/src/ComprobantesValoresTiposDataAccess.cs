namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Data.Entity;
    using DalraRio.Market.Entities;

    /// <summary>
    /// Provee funciones de acceso a la base de datos para Comprobantes_Valores_Tipo.
    /// </summary>
    public class ComprobantesValoresTiposDataAccess
    {
        #region Find

        /// <summary>
        /// Devuelve el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// </summary>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a devolver.</param>
        /// <returns>Retorna un Comprobante_Valores_Tipo con el Guid solicitado, o null en caso contrario.</returns>
        public static Comprobantes_Valores_Tipos Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                // A value of 1800 is 1800 seconds, so each command here may run for up to 30
                // minutes before Entity Framework gives up on it.
                db.Database.CommandTimeout = 1800;
                // The context is disposed as soon as this returns, so the entity comes back
                // detached; lazy-loaded navigation properties cannot be read from it afterwards.
                return Find(db, Guid);

            }
        }


        /// <summary>
        /// Devuelve el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a devolver.</param>
        /// <returns>Retorna un Comprobante_Valores_Tipo con el Guid solicitado, o null en caso contrario.</returns>
        public static Comprobantes_Valores_Tipos Find(MarketEntities db, Guid Guid)
        {
            // The lookup ignores Activo, so a record that was soft-deleted is still returned here.
            return db.Comprobantes_Valores_Tipos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }


        /// <summary>
        /// Verifica si existe el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// </summary>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a verificar.</param>
        /// <returns>Retorna true si exite un Comprobante_Valores_Tipo con el Guid solicitado, o false en caso contrario.</returns>
        public static bool Exists(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);

            }
        }


        /// <summary>
        /// Verifica si existe el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a verificar.</param>
        /// <returns>Retorna true si exite un Comprobante_Valores_Tipo con el Guid solicitado, o false en caso contrario.</returns>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Soft-deleted rows still count, so Save routes a record marked inactive to Modify
            // rather than Create.
            return db.Comprobantes_Valores_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion


        #region List

        /// <summary>
        /// Devuelve una lista de Comprobantes_Valores_Tipo activos, ordenados opcionalmente de forma ascendente por descripcion.
        /// </summary>
        /// <param name="GuidEmpresa">Empresa a la que pertenecen los registros</param>
        /// <param name="OrderByDesc">Indica si se debe ordenar por descripción.</param>
        /// <returns>Retorna una lista con Comprobantes_Valores_Tipos ordenados opcionalmente por descripcion.</returns>
        public static List<Comprobantes_Valores_Tipos> ListAll(Guid GuidEmpresa, bool OrderByDesc = false)
        {
            List<Comprobantes_Valores_Tipos> ComprobantesValoresTipos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The query runs with only the company filter; the optional sort is applied in
                // memory after the context is closed.
                ComprobantesValoresTipos = ListAll(db, GuidEmpresa);
            }

            // OrderByDesc only asks for an ascending sort by Descripcion; when it is false the
            // rows keep whatever order the database returned.
            List<Comprobantes_Valores_Tipos> lstResult = OrderByDesc ? ComprobantesValoresTipos.OrderBy(p => p.Descripcion).ToList() : ComprobantesValoresTipos;

            return lstResult;
        }


        /// <summary>
        /// Devuelve una lista de Comprobantes_Valores_Tipo activos.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="GuidEmpresa">Empresa a la que pertenecen los registros</param>
        /// <returns>Retorna una lista con Comprobantes_Valores_Tipos.</returns>
        public static List<Comprobantes_Valores_Tipos> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Only rows where Activo is set are listed, so soft-deleted types never appear here.
            return db.Comprobantes_Valores_Tipos.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).ToList();
        }


        /// <summary>
        /// Devuelve una lista de Comprobantes_Valores_Tipo usados en la WEB.
        /// </summary>
        /// <param name="GuidEmpresa">Empresa a la que pertenecen los registros</param>
        /// <param name="IdComprobValorTipo">Tipo de la WEB para listar sólo esos registros</param>
        /// <returns>Retorna una lista con Comprobantes_Valores_Tipos.</returns>
        public static List<Comprobantes_Valores_Tipos> ListAll(Guid GuidEmpresa, int IdComprobValorTipo)
        {
            List<Comprobantes_Valores_Tipos> ComprobantesValoresTipos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                ComprobantesValoresTipos = ListAll(db, GuidEmpresa, IdComprobValorTipo);
            }

            return ComprobantesValoresTipos;
        }


        /// <summary>
        /// Devuelve una lista de Comprobantes_Valores_Tipo usados en la WEB.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="GuidEmpresa">Empresa a la que pertenecen los registros</param>
        /// <param name="IdComprobValorTipo">Tipo de la WEB para listar sólo esos registros</param>
        /// <returns>Retorna una lista con Comprobantes_Valores_Tipos.</returns>
        public static List<Comprobantes_Valores_Tipos> ListAll(MarketEntities db, Guid GuidEmpresa, int IdComprobValorTipo)
        {
            // Unlike the other ListAll, this filter does not check Activo, so inactive types with
            // the matching IdComprobValorTipo are returned too.
            return db.Comprobantes_Valores_Tipos.Where(p => p.GuidEmpresa == GuidEmpresa && p.IdComprobValorTipo == IdComprobValorTipo).ToList();
        }

        #endregion


        #region Create

        /// <summary>
        /// Crea un Comprobante_Valores_Tipo.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo creado</returns>
        public static Guid Create(Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, ComprobantesValoresTipo, GuidUsuario);
                // Create only adds the entity to the context; nothing reaches the database until
                // SaveChanges runs here.
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Crea un Comprobante_Valores_Tipo.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo creado</returns>
        public static Guid Create(MarketEntities db, Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            // An identifier already set by the caller is kept, so a caller can build child rows
            // that point at it before saving.
            if (ComprobantesValoresTipo.Guid == Guid.Empty) ComprobantesValoresTipo.Guid = Guid.NewGuid();
            ComprobantesValoresTipo.Activo = true;

            ComprobantesValoresTipo.GuidUsuarioAlta = GuidUsuario;
            // The server clock is used so that every audit date shares one time source whatever
            // the client machine's clock says.
            ComprobantesValoresTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesValoresTipo.GuidUsuarioModif = GuidUsuario;
            // Copying FechaAlta makes creation and last change match exactly, which a second
            // server call could not promise.
            ComprobantesValoresTipo.FechaModif = ComprobantesValoresTipo.FechaAlta;

            db.Comprobantes_Valores_Tipos.Add(ComprobantesValoresTipo);

            return ComprobantesValoresTipo.Guid;
        }

        #endregion


        #region Modify

        /// <summary>
        /// Modifica un Comprobante_Valores_Tipo.
        /// </summary>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo modificado</returns>
        public static Guid Modify(Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesValoresTipo, GuidUsuario);
                // Modify only marks the entity as modified; the UPDATE is sent by this
                // SaveChanges.
                db.SaveChanges();
            }

            return ComprobantesValoresTipo.Guid;
        }


        /// <summary>
        /// Modifica un Comprobante_Valores_Tipo.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo modificado</returns>
        public static Guid Modify(MarketEntities db, Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            // Valida que el item se reconozca como modificado
            try { db.Comprobantes_Valores_Tipos.Attach(ComprobantesValoresTipo); }
            catch { }

            // Only the modification fields are touched, so the creation user and date keep the
            // values the caller supplied.
            ComprobantesValoresTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesValoresTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Setting the whole entry to Modified makes Entity Framework write every mapped
            // column, so a partly loaded object overwrites the stored values with its own.
            db.Entry(ComprobantesValoresTipo).State = System.Data.Entity.EntityState.Modified;

            return ComprobantesValoresTipo.Guid;
        }

        #endregion


        #region Save

        /// <summary>
        /// Guarda los datos de un Comprobante_Valores_Tipo.
        /// Si el Comprobante_Valores_Tipo NO existe llama a Create.
        /// Si el Comprobante_Valores_Tipo existe el llama a Modify.
        /// </summary>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo</returns>
        public static Guid Save(Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, ComprobantesValoresTipo, GuidUsuario);
                // Save only queues the insert or update in the context; this call writes it.
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Guarda los datos de un Comprobante_Valores_Tipo.
        /// Si el Comprobante_Valores_Tipo NO existe llama a Create.
        /// Si el Comprobante_Valores_Tipo existe el llama a Modify.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ComprobantesValoresTipo">Comprobante_Valores_Tipo a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Comprobante_Valores_Tipo</returns>
        public static Guid Save(MarketEntities db, Comprobantes_Valores_Tipos ComprobantesValoresTipo, Guid GuidUsuario)
        {
            // This adds one database round trip ahead of the write; Save relies on the Guid alone
            // to decide between insert and update.
            if (Exists(db, ComprobantesValoresTipo.Guid))
                return Modify(db, ComprobantesValoresTipo, GuidUsuario);

            // When the Guid is empty, Exists finds no row and Create assigns a new one.
            return Create(db, ComprobantesValoresTipo, GuidUsuario);
        }

        #endregion


        #region Delete

        /// <summary>
        /// Elimina el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// El Comprobante_Valores_Tipo NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                // The soft delete only changes the tracked entity; this SaveChanges persists it.
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Elimina el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// El Comprobante_Valores_Tipo NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="Comprobantes_Valores_Tipo">Objeto con el Comprobante_Valores_Tipo a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(Comprobantes_Valores_Tipos Comprobantes_Valores_Tipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Valores_Tipo, GuidUsuario);
                // The entity comes from outside this context, so the Delete overload marks it
                // Modified, which attaches it for this save.
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Elimina el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// El Comprobante_Valores_Tipo NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Comprobante_Valores_Tipo a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the overload below reads that value
            // directly.
            Delete(db, Find(db, Guid), GuidUsuario);
        }


        /// <summary>
        /// Elimina el Comprobante_Valores_Tipo que tiene el Guid especificado.
        /// El Comprobante_Valores_Tipo NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Comprobantes_Valores_Tipo">Objeto con el Comprobante_Valores_Tipo a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(MarketEntities db, Comprobantes_Valores_Tipos Comprobantes_Valores_Tipo, Guid GuidUsuario)
        {
            // The row stays in the table; clearing Activo is what keeps it out of the company
            // listing.
            Comprobantes_Valores_Tipo.Activo = false;
            Comprobantes_Valores_Tipo.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Valores_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Valores_Tipo.GuidUsuarioBaja = GuidUsuario;
            // Copying FechaModif makes the deletion date and last change date identical, from a
            // single server time read.
            Comprobantes_Valores_Tipo.FechaBaja = Comprobantes_Valores_Tipo.FechaModif;

            // Marking the entry Modified attaches an entity that arrived detached, so the whole
            // row is written, not only the audit columns.
            db.Entry(Comprobantes_Valores_Tipo).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion
    }
}
