namespace DalraRio.Market.Model
{
    using System;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Data.Entity;
    using DalraRio.Market.Entities;

    /// <summary>
    /// Provee funciones de acceso a la base de datos para Codigos_Postales.
    /// </summary>
    public class CodigosPostalesDataAccess
    {
        #region Proceso

        /// <summary>
        /// Retorna el código postal de la localidad que se pasa como parámetro.
        /// </summary>
        /// <param name="IdLocalidad">Id de la localidad a devolver.</param>
        /// <returns>Retorna el código postal de la localidad que se pasa como parámetro, sino existe retorna vacío.</returns>
        public static string GetByLocalidad(int IdLocalidad)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // An empty string stands for both a missing postal code and a failed query.
                return GetByLocalidad(db, IdLocalidad);

            }
        }


        /// <summary>
        /// Retorna el código postal de la localidad que se pasa como parámetro.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="IdLocalidad">Id de la localidad a devolver.</param>
        /// <returns>Retorna el código postal de la localidad que se pasa como parámetro, sino existe retorna vacío.</returns>
        public static string GetByLocalidad(MarketEntities db, int IdLocalidad)
        {
            try
            {
                // When several codes share the locality, FirstOrDefault without ordering returns
                // whichever the database yields first.
                var codigoPostal = db.Codigos_Postales.FirstOrDefault(p => p.IdLocalidad.Equals(IdLocalidad));
                return codigoPostal != null ? codigoPostal.Descripcion : string.Empty;
            }
            catch
            {
                // Every exception, including connection errors, turns into an empty string, so
                // callers cannot tell a failure from a locality with no code.
                return string.Empty;
            }
        }

        /// <summary>
        /// Retorna el código de la localidad que se pasa como parámetro.
        /// </summary>
        /// <param name="CodPostal">Código Postal.</param>
        /// <returns>Retorna el Id de la localidad que se pasa como parámetro, sino existe retorna -1.</returns>
        public static int GetIdLocalidad(string CodPostal)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The result is -1 when no postal code matches or the query fails.
                return GetIdLocalidad(db, CodPostal);

            }
        }


        /// <summary>
        /// Retorna el código de la localidad que se pasa como parámetro.
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="CodPostal">Código Postal.</param>
        /// <returns>Retorna el Id de la localidad que se pasa como parámetro, sino existe retorna -1.</returns>
        public static int GetIdLocalidad(MarketEntities db, string CodPostal)
        {
            try
            {
                // FirstOrDefault returns null when nothing matches, so reading IdLocalidad throws
                // and the catch below turns that into -1.
                return db.Codigos_Postales.FirstOrDefault(p => p.Descripcion.Equals(CodPostal)).IdLocalidad;
            }
            catch
            {
                // The value -1 covers both a missing postal code and any database error.
                return -1;
            }
        }

        #endregion

        #region Crear

        /// <summary>
        /// Agrega un nuevo registro a Codigos_Postales
        /// </summary>
        /// <param name="CodPostal">Código Postal</param>
        /// <param name="IdLocalidad">Id de la localidad.</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Codigos_Postales creado</returns>
        public static Guid Create(string CodPostal, int IdLocalidad, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, CodPostal, IdLocalidad, GuidUsuario);

                // Nothing is written until this call; the overload that takes db only adds the
                // entity.
                db.SaveChanges();

                return guid;
            }
        }


        /// <summary>
        /// Agrega un nuevo registro a Codigos_Postales
        /// </summary>
        /// <param name="db">Entidad de la BD</param>
        /// <param name="CodPostal">Código Postal</param>
        /// <param name="IdLocalidad">Id de la localidad.</param>
        /// <param name="GuidUsuario">Usuario que realiza la opercion</param>
        /// <returns>Guid del Codigos_Postales creado</returns>
        public static Guid Create(MarketEntities db, string CodPostal, int IdLocalidad, Guid GuidUsuario)
        {
            // Unlike the other entities, this one gets no audit fields or Activo flag here, and
            // the same code can be added more than once.
            var nuevoCodigoPostal = new Codigos_Postales { Guid = Guid.NewGuid(), Descripcion = CodPostal, IdLocalidad =IdLocalidad};
            db.Codigos_Postales.Add(nuevoCodigoPostal);

            return nuevoCodigoPostal.Guid;
        }

        #endregion
    }
}
