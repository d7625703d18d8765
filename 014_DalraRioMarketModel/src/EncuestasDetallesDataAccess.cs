/*
 * Reads and writes rows of the Encuestas_Detalles set through the MarketEntities Entity Framework
 * context. Each operation has two forms. One opens its own context with a 30-minute command
 * timeout, calls the other form, commits with SaveChanges when it writes, and disposes the
 * context. The other form takes the caller's context and only stages changes, so several calls can
 * share one commit. Save picks Create or Modify by asking Exists, and Delete turns a row inactive
 * and stamps who removed it and when, leaving the row in the table.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EncuestasDetallesDataAccess
    {
        #region Find

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Encuestas_Detalles Find(Guid Guid)
        {
            Encuestas_Detalles oItem;
            using (MarketEntities db = new MarketEntities())
            {
                 // The value is in seconds: 30 * 60 = 1800 seconds, or 30 minutes, for every
                 // command this context runs.
                 db.Database.CommandTimeout = 30 * 60;
                oItem = Find(db, Guid);
            }
            return oItem;
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Encuestas_Detalles Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row has the Guid.
            return db.Encuestas_Detalles.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion Find

        #region Exists

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(Guid Guid)
        {
            bool bExists;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                bExists = Exists(db, Guid);
            }
            return bExists;
        }

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Count() > 0 counts every matching row, active or not, so a row removed by Delete
            // still counts as existing.
            return db.Encuestas_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion Exists

        #region ListAll
        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Encuestas_Detalles> ListAll()
        {
            List<Encuestas_Detalles> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAll(db);
            }
            return lista;
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Encuestas_Detalles> ListAll(MarketEntities db)
        {
            // Loads every row, including the ones that Delete marked inactive.
            return db.Encuestas_Detalles.ToList();
        }

        #endregion ListAll

        #region Create
        /// <summary>
        /// Commits the insert at once and returns the row's Guid, which may have been generated
        /// inside the inner Create.
        /// </summary>
        public static Guid Create(Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Create(db, EncuestasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            // A Guid given by the caller is kept and only Guid.Empty is replaced, so the caller
            // can fix the key in advance. The alta and modif stamps then get the same user and one
            // time value, so a new row has FechaModif equal to FechaAlta and Activo true.
            if (EncuestasDetalle.Guid == Guid.Empty) EncuestasDetalle.Guid = Guid.NewGuid();
            EncuestasDetalle.Activo = true;
            EncuestasDetalle.GuidUsuarioAlta = GuidUsuario;
            EncuestasDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EncuestasDetalle.GuidUsuarioModif = GuidUsuario;
            EncuestasDetalle.FechaModif = EncuestasDetalle.FechaAlta;

            // Only stages the insert; nothing reaches the database until the caller's context runs
            // SaveChanges.
            db.Encuestas_Detalles.Add(EncuestasDetalle);
            return EncuestasDetalle.Guid;
        }


        #endregion Create

        #region Modify

        public static Guid Modify(Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Modify(db, EncuestasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            // The returned Guid is the one already on the object, because Modify never changes it.
            return EncuestasDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach is caught and ignored, so the stamps and the state
                // change below still run.
                db.Encuestas_Detalles.Attach(EncuestasDetalle);
            }
            catch { }
            EncuestasDetalle.GuidUsuarioModif = GuidUsuario;
            EncuestasDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Setting Modified makes SaveChanges update every mapped column from this object. The
            // Alta fields and all other columns must therefore already hold the values to be
            // stored, since only the Modif stamps are refreshed here.
            db.Entry(EncuestasDetalle).State  = EntityState.Modified;

            return EncuestasDetalle.Guid;
        }

        #endregion Modify

        #region Save
        public static Guid Save(Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, EncuestasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Encuestas_Detalles EncuestasDetalle, Guid GuidUsuario)
        {
            // The choice goes by Guid. An object with Guid.Empty normally matches no row, so it
            // goes to Create and receives a newly generated Guid, which Save returns.
            if (Exists(db, EncuestasDetalle.Guid))
                return Modify(db, EncuestasDetalle, GuidUsuario);
            else
                return Create(db, EncuestasDetalle, GuidUsuario);
        }

        #endregion Save

        #region Delete

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Encuestas_Detalles Encuestas_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Encuestas_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // The Guid must match a row, because Find returns null otherwise and the overload
            // below sets properties on the value it gets.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Encuestas_Detalles Encuestas_Detalle, Guid GuidUsuario)
        {
            // This is a soft delete. The row stays with Activo false, and FechaBaja takes the same
            // time value as FechaModif.
            Encuestas_Detalle.Activo = false;
            Encuestas_Detalle.GuidUsuarioModif = GuidUsuario;
            Encuestas_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Encuestas_Detalle.GuidUsuarioBaja = GuidUsuario;
            Encuestas_Detalle.FechaBaja = Encuestas_Detalle.FechaModif;

            // All columns are marked for update, as in Modify, and the caller's context must still
            // run SaveChanges.
            db.Entry(Encuestas_Detalle).State = EntityState.Modified;
        }

        #endregion Delete
    }
}
