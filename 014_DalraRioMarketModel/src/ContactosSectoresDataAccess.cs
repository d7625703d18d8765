namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Data.Entity;
    using DalraRio.Market.Entities;

    /// <summary>
    /// Provee funciones de acceso a la base de datos para Contactos_Sectores.
    /// </summary>
    public class ContactosSectoresDataAccess
    {
        #region Find

        /// <summary>
        /// Devuelve el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="Guid">Identificador del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid solicitado, o null en caso contrario.</returns>
        public static Contactos_Sectores Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The sector is detached from its context once the caller receives it.
                return Find(db, Guid);
            }
        }


        /// <summary>
        /// Devuelve el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid solicitado, o null en caso contrario.</returns>
        public static Contactos_Sectores Find(MarketEntities db, Guid Guid)
        {
            // The lookup includes inactive sectors.
            return db.Contactos_Sectores.FirstOrDefault(p => p.Guid.Equals(Guid));
        }


        /// <summary>
        /// Verifica si existe el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="Guid">Identificador del Contacto a verificar.</param>
        /// <returns>Retorna true si exite un Contacto con el Guid solicitado, o false en caso contrario.</returns>
        public static bool Exists(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);

            }
        }


        /// <summary>
        /// Verifica si existe el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Contacto a verificar.</param>
        /// <returns>Retorna true si exite un Contacto con el Guid solicitado, o false en caso contrario.</returns>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Soft-deleted sectors count as existing, so Save sends them to Modify.
            return db.Contactos_Sectores.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion


        #region List

        /// <summary>
        /// Devuelve una lista de todos los Contactos_Sectores.
        /// </summary>
        /// <returns>Retorna una lista con los Contactos_Sectores.</returns>
        public static List<Contactos_Sectores> ListAll()
        {
            List<Contactos_Sectores> Contactos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Contactos = ListAll(db);

            }

            return Contactos;
        }


        /// <summary>
        /// Devuelve una lista de todos los Contactos_Sectores.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <returns>Retorna una lista con los Contactos_Sectores.</returns>
        public static List<Contactos_Sectores> ListAll(MarketEntities db)
        {
            // Every sector is returned, inactive ones included.
            return db.Contactos_Sectores.ToList();            
        }

        #endregion

        #region Create

        /// <summary>
        /// Crea un Contacto.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="ContactosSector">Contacto a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto creado</returns>
        public static Guid Create(Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, ContactosSector, GuidUsuario);
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Crea un Contacto.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ContactosSector">Contacto a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto creado</returns>
        public static Guid Create(MarketEntities db, Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            // An identifier the caller already set is kept; only an empty one is replaced.
            if (ContactosSector.Guid == Guid.Empty) ContactosSector.Guid = Guid.NewGuid();
            ContactosSector.Activo = true;

            ContactosSector.GuidUsuarioAlta = GuidUsuario;
            // Audit dates come from the database server, not the local clock.
            ContactosSector.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ContactosSector.GuidUsuarioModif = GuidUsuario;
            // Using FechaAlta keeps both dates identical on creation.
            ContactosSector.FechaModif = ContactosSector.FechaAlta;

            db.Contactos_Sectores.Add(ContactosSector);

            return ContactosSector.Guid;
        }

        #endregion


        #region Modify

        /// <summary>
        /// Modifica un Contacto.
        /// </summary>
        /// <param name="ContactosSector">Contacto a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto modificado</returns>
        public static Guid Modify(Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ContactosSector, GuidUsuario);
                db.SaveChanges();
            }

            return ContactosSector.Guid;
        }


        /// <summary>
        /// Modifica un Contacto.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ContactosSector">Contacto a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto modificado</returns>
        public static Guid Modify(MarketEntities db, Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            // Valida que el item se reconozca como modificado
            try { db.Contactos_Sectores.Attach(ContactosSector); }
            catch { }

            ContactosSector.GuidUsuarioModif = GuidUsuario;
            // Only the modification audit fields change here; creation values come from the
            // caller's object.
            ContactosSector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the entry Modified updates every column with the object's current values.
            db.Entry(ContactosSector).State = System.Data.Entity.EntityState.Modified;

            return ContactosSector.Guid;
        }

        #endregion


        #region Save

        /// <summary>
        /// Guarda los datos de un Contacto.
        /// Si el Contacto NO existe llama a Create.
        /// Si el Contacto existe el llama a Modify.
        /// </summary>
        /// <param name="ContactosSector">Contacto a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto</returns>
        public static Guid Save(Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, ContactosSector, GuidUsuario);
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Guarda los datos de un Contacto.
        /// Si el Contacto NO existe llama a Create.
        /// Si el Contacto existe el llama a Modify.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="ContactosSector">Contacto a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto</returns>
        public static Guid Save(MarketEntities db, Contactos_Sectores ContactosSector, Guid GuidUsuario)
        {
            // Existence is checked by Guid, inactive rows included.
            if (Exists(db, ContactosSector.Guid))
                return Modify(db, ContactosSector, GuidUsuario);

            return Create(db, ContactosSector, GuidUsuario);
        }
        #endregion


        #region Delete

        /// <summary>
        /// Elimina el Contacto que tiene el Guid especificado.
        /// El Contacto NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="Guid">Identificador del Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Elimina el Contacto que tiene el Guid especificado.
        /// El Contacto NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="Contactos_Sector">Objeto con el Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(Contactos_Sectores Contactos_Sector, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Contactos_Sector, GuidUsuario);
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Elimina el Contacto que tiene el Guid especificado.
        /// El Contacto NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid gives null from Find, which the next overload dereferences.
            Delete(db, Find(db, Guid), GuidUsuario);
        }


        /// <summary>
        /// Elimina el Contacto que tiene el Guid especificado.
        /// El Contacto NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Contactos_Sector">Objeto con el Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(MarketEntities db, Contactos_Sectores Contactos_Sector, Guid GuidUsuario)
        {
            // The row stays in the table; only Activo marks it deleted.
            Contactos_Sector.Activo = false;
            Contactos_Sector.GuidUsuarioModif = GuidUsuario;
            Contactos_Sector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Contactos_Sector.GuidUsuarioBaja = GuidUsuario;
            // The deletion and modification times share a single server time read.
            Contactos_Sector.FechaBaja = Contactos_Sector.FechaModif;

            // This attaches a detached sector and writes the full row at SaveChanges.
            db.Entry(Contactos_Sector).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion
    }
}
