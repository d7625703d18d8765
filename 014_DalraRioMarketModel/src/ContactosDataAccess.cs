namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Data.Entity;
    using DalraRio.Market.Entities;

    /// <summary>
    /// Provee funciones de acceso a la base de datos para Contactos.
    /// </summary>
    public class ContactosDataAccess
    {
        #region Find

        /// <summary>
        /// Devuelve el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="Guid">Identificador del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid solicitado, o null en caso contrario.</returns>
        public static Contactos Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The entity is returned after its context is disposed, so it is detached when the
                // caller receives it.
                return Find(db, Guid);

            }
        }


        /// <summary>
        /// Devuelve el Contacto que tiene el Guid especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Guid">Identificador del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid solicitado, o null en caso contrario.</returns>
        public static Contactos Find(MarketEntities db, Guid Guid)
        {
            // Soft-deleted contacts are still found, since Activo is not checked.
            return db.Contactos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }


        /// <summary>
        /// Devuelve el Contacto que tiene el GuidEntidad especificado.
        /// </summary>
        /// <param name="GuidEntidad">Identificador de Entidad del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid de la Entidad solicitado, o null en caso contrario.</returns>
        public static Contactos FindByEntidad(Guid GuidEntidad)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return FindByEntidad(db, GuidEntidad);

            }
        }


        /// <summary>
        /// Devuelve el Contacto que tiene el GuidEntidad especificado.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="GuidEntidad">Identificador de Entidad del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid de la Entidad solicitado, o null en caso contrario.</returns>
        public static Contactos FindByEntidad(MarketEntities db, Guid GuidEntidad)
        {
            // An entity can have several contacts; FirstOrDefault without ordering picks whichever
            // the database returns first.
            return db.Contactos.FirstOrDefault(p => p.GuidEntidad.Equals(GuidEntidad));
        }


        /// <summary>
        /// Devuelve el Contacto que tiene el GuidEntidad especificado, convertido a ContactoEnt.
        /// </summary>
        /// <param name="GuidEntidad">Identificador de Entidad del Contacto a devolver.</param>
        /// <returns>Retorna un ContactoEnt con el Guid de la Entidad solicitado.</returns>
        public static ContactoEnt FindEnt(Guid GuidEntidad)
        {
           // When the entity has no contact, FindByEntidad returns null and null is returned.
           var contacto = FindByEntidad(GuidEntidad);
           return contacto == null ? null : Convert(contacto);
        }

        /// <summary>
        /// Retorna el Contacto de la Entidad (IdTabla = 1) si tiene mail.
        /// </summary>
        /// <param name="GuidEntidad">Identificador de Entidad del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid de la Entidad solicitado, o null en caso contrario.</returns>
        public static Contactos GetContactoEmail(Guid GuidEntidad)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetContactoEmail(db, GuidEntidad);

            }
        }


        /// <summary>
        /// Retorna el Contacto de la Entidad (IdTabla = 1) si tiene mail.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="GuidEntidad">Identificador de Entidad del Contacto a devolver.</param>
        /// <returns>Retorna un Contacto con el Guid de la Entidad solicitado, o null en caso contrario.</returns>
        public static Contactos GetContactoEmail(MarketEntities db, Guid GuidEntidad)
        {
            // The filter requires IdTabla equal to 1 and a non-empty Email; Entity Framework
            // translates string.IsNullOrEmpty into SQL, so the database does this check.
            return db.Contactos.FirstOrDefault(p => p.GuidEntidad.Equals(GuidEntidad) && p.IdTabla == 1 && !string.IsNullOrEmpty(p.Email));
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
            // Inactive contacts count as existing, so Save updates them instead of creating a
            // duplicate.
            return db.Contactos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion


        #region List

        /// <summary>
        /// Devuelve una lista de todos los Contactos.
        /// </summary>
        /// <returns>Retorna una lista con los Contactos.</returns>
        public static List<Contactos> ListAll()
        {
            List<Contactos> Contactos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Contactos = ListAll(db);

            }

            return Contactos;
        }


        /// <summary>
        /// Devuelve una lista de todos los Contactos.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <returns>Retorna una lista con los Contactos.</returns>
        public static List<Contactos> ListAll(MarketEntities db)
        {
            // This loads every contact with no filter, inactive ones included, into memory.
            return db.Contactos.ToList();            
        }

        /// <summary>
        /// Devuelve una lista de los Contactos de una Entidad.
        /// </summary>
        /// <param name="GuidEntidad">Identificador de la Entidad.</param>
        /// <returns>Retorna una lista con los Contactos de la Entidad.</returns>
        public static List<Contactos> ListAll(Guid GuidEntidad)
        {
            List<Contactos> Contactos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Contactos = ListAll(db, GuidEntidad);
            }

            return Contactos;
        }


        /// <summary>
        /// Devuelve una lista de los Contactos de una Entidad.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="GuidEntidad">Identificador de la Entidad.</param>
        /// <returns>Retorna una lista con los Contactos de la Entidad.</returns>
        public static List<Contactos> ListAll(MarketEntities db, Guid GuidEntidad)
        {
            // Inactive contacts of the entity are listed as well.
            return db.Contactos.Where(p => p.GuidEntidad == GuidEntidad).ToList();
        }


        /// <summary>
        /// Devuelve una lista de los Contactos que tienen mail.
        /// </summary>
        /// <returns>Retorna una lista con los Contactos que tienen mail.</returns>
        public static List<Contactos> ListAllWithEmail()
        {
            List<Contactos> Contactos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Contactos = ListAllWithEmail(db);

            }

            return Contactos;
        }


        /// <summary>
        /// Devuelve una lista de los Contactos que tienen mail.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <returns>Retorna una lista con los Contactos que tienen mail.</returns>
        public static List<Contactos> ListAllWithEmail(MarketEntities db)
        {
            // Only the Email check applies; contacts marked inactive are still included.
            return db.Contactos.Where(p => !string.IsNullOrEmpty(p.Email)).ToList();
        }

        #endregion


        #region Create

        /// <summary>
        /// Crea un Contacto.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="Contacto">Contacto a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto creado</returns>
        public static Guid Create(Contactos Contacto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, Contacto, GuidUsuario);
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Crea un Contacto.
        /// NO crea los detalles.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Contacto">Contacto a crear</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto creado</returns>
        public static Guid Create(MarketEntities db, Contactos Contacto, Guid GuidUsuario)
        {
            // A Guid assigned beforehand by the caller is kept, so related rows can refer to it
            // before the save.
            if (Contacto.Guid == Guid.Empty) Contacto.Guid = Guid.NewGuid();
            Contacto.Activo = true;

            Contacto.GuidUsuarioAlta = GuidUsuario;
            // The time comes from the database server so audit dates share one clock.
            Contacto.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Contacto.GuidUsuarioModif = GuidUsuario;
            // Copying the value keeps creation and modification times identical on a new row.
            Contacto.FechaModif = Contacto.FechaAlta;

            db.Contactos.Add(Contacto);

            return Contacto.Guid;
        }

        #endregion


        #region Modify

        /// <summary>
        /// Modifica un Contacto.
        /// </summary>
        /// <param name="Contacto">Contacto a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto modificado</returns>
        public static Guid Modify(Contactos Contacto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Contacto, GuidUsuario);
                db.SaveChanges();
            }

            return Contacto.Guid;
        }


        /// <summary>
        /// Modifica un Contacto.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Contacto">Contacto a modificar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto modificado</returns>
        public static Guid Modify(MarketEntities db, Contactos Contacto, Guid GuidUsuario)
        {
            // Valida que el item se reconozca como modificado
            try { db.Contactos.Attach(Contacto); }
            catch { }

            Contacto.GuidUsuarioModif = GuidUsuario;
            // Only the modification audit fields are refreshed; the creation fields keep whatever
            // the incoming object holds.
            Contacto.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Every column is written, so the object must carry all current values or they get
            // overwritten.
            db.Entry(Contacto).State = System.Data.Entity.EntityState.Modified;

            return Contacto.Guid;
        }

        #endregion


        #region Save

        /// <summary>
        /// Guarda los datos de un Contacto.
        /// Si el Contacto NO existe llama a Create.
        /// Si el Contacto existe el llama a Modify.
        /// </summary>
        /// <param name="Contacto">Contacto a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto</returns>
        public static Guid Save(Contactos Contacto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, Contacto, GuidUsuario);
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
        /// <param name="Contacto">Contacto a guardar</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Contacto</returns>
        public static Guid Save(MarketEntities db, Contactos Contacto, Guid GuidUsuario)
        {
            // Save decides between insert and update by the Guid alone; between this check and
            // SaveChanges another writer may insert the same Guid.
            if (Exists(db, Contacto.Guid))
                return Modify(db, Contacto, GuidUsuario);

            return Create(db, Contacto, GuidUsuario);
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
        /// <param name="Contacto">Objeto con el Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(Contactos Contacto, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Contacto, GuidUsuario);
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
            // For an unknown Guid Find returns null, and the overload below dereferences it.
            Delete(db, Find(db, Guid), GuidUsuario);
        }


        /// <summary>
        /// Elimina el Contacto que tiene el Guid especificado.
        /// El Contacto NO es eliminado fisicamente de la BD, para mantener la integridad y la auditoria.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="Contacto">Objeto con el Contacto a eliminar.</param>
        /// <param name="GuidUsuario">Usuario que realiza la operacion</param>
        public static void Delete(MarketEntities db, Contactos Contacto, Guid GuidUsuario)
        {
            // The contact is hidden by clearing Activo, not removed, and stays readable through
            // Find.
            Contacto.Activo = false;
            Contacto.GuidUsuarioModif = GuidUsuario;
            Contacto.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Contacto.GuidUsuarioBaja = GuidUsuario;
            // The deletion and modification times come from one server read, so they always match.
            Contacto.FechaBaja = Contacto.FechaModif;

            // Setting the state attaches a detached contact to this context and writes the full
            // row.
            db.Entry(Contacto).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Convierte un Contacto en un ContactoEnt.
        /// </summary>
        /// <param name="item">Contacto a convertir.</param>
        /// <returns>ContactoEnt con los datos del Contacto.</returns>
        public static ContactoEnt Convert(Contactos item)
        {
            // Only these fields are copied; audit fields are left out of ContactoEnt.
            var ent = new ContactoEnt();
            ent.Guid = item.Guid;
            ent.IdTabla = item.IdTabla;
            ent.GuidEntidad = item.GuidEntidad;
            ent.Apellido = item.Apellido;
            ent.Nombres = item.Nombres;
            ent.Email = item.Email;
            ent.Celular = item.Celular;
            ent.Telefono = item.Telefono;
            ent.Interno = item.Interno;
            ent.FechaNacimiento = item.FechaNacimiento;
            ent.Activo = item.Activo;

            return ent;
        }

        #endregion
    }
}
