/*
 * Stores table reservations in Mesas_Reservas through MarketEntities, with lookup, a date-window
 * list, audited create and update, a soft delete and a cancellation. Each overload without a
 * context opens one with a 1800-second timeout, calls the overload that takes a context, and saves
 * when it writes. The context-taking overloads only stage changes on the caller's context. Delete
 * and Anular both deactivate the row and stamp the baja fields with the server time; Anular also
 * sets IdEstado.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using DalraRio.Logging;


    public class MesasReservasDataAccess 
    {
        #region Fetch Methods

        public static Mesas_Reservas Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }
        public static Mesas_Reservas Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault returns the matching reservation, or null when the Guid is absent.
            return db.Mesas_Reservas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        #endregion

        #region Exists Methods

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // A count above zero means the Guid is stored in the database; rows staged but not yet
            // saved are not counted.
            return db.Mesas_Reservas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        #endregion

        #region List Methods

        public static List<Mesas_Reservas> ListAll(Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, FechaDesde, FechaHasta);
            }
        }
        public static List<Mesas_Reservas> ListAll(MarketEntities db, Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta)
        {
            // Filters on the start time only. A reservation is listed when it is active, belongs
            // to GuidEmpresa, and its FechaDesde lies in the closed range from FechaDesde to
            // FechaHasta. For example, with a window from 10:00 to 12:00, a reservation starting
            // at 12:00 is included, while one starting at 09:30 is not.
            return db.Mesas_Reservas.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa && p.FechaDesde >= FechaDesde && p.FechaDesde <= FechaHasta).ToList();
        }

        #endregion

        #region Persistence Methods

        /// <summary>
        /// Create Mesas_Reserva
        /// </summary>
        /// <param name="Mesas_Reserva">Mesas_Reserva</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesas_Reserva Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesas_Reserva</exception>
        public static Guid Create(Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Create(db, MesasReserva, GuidUsuario);
                // The inner Create only stages the insert, so the Guid is returned once
                // SaveChanges has committed it.
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Create(MarketEntities db, Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced; a Guid supplied by the caller becomes the stored key.
            if (MesasReserva.Guid == Guid.Empty) MesasReserva.Guid = Guid.NewGuid();

            // New reservations always start active, with GuidUsuario recorded as both creator and
            // last modifier.
            MesasReserva.Activo = true;
            MesasReserva.GuidUsuarioAlta = GuidUsuario;
            // A single server time read fills FechaAlta, and FechaModif copies it, so both stamps
            // match on creation.
            MesasReserva.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            MesasReserva.GuidUsuarioModif = GuidUsuario;
            MesasReserva.FechaModif = MesasReserva.FechaAlta;
            db.Mesas_Reservas.Add(MesasReserva);
            return MesasReserva.Guid;
        }
        /// <summary>
        /// Modify Mesas_Reserva
        /// </summary>
        /// <param name="Mesas_Reserva">Mesas_Reserva</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesas_Reserva Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesas_Reserva</exception>
        public static Guid Modify(Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, MesasReserva, GuidUsuario);
                db.SaveChanges();
            }
            return MesasReserva.Guid;
        }
        public static Guid Modify(MarketEntities db, Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            try
            {
                // Attach starts tracking a detached entity; any exception it raises is discarded
                // and the method continues.
                db.Mesas_Reservas.Attach(MesasReserva);
            }
            catch
            {
            }
            // Only the modification stamps are refreshed. The creation fields keep whatever the
            // passed entity holds, and the Modified state writes every column back.
            MesasReserva.GuidUsuarioModif = GuidUsuario;
            MesasReserva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(MesasReserva).State = System.Data.Entity.EntityState.Modified;
    
            return MesasReserva.Guid;
        }

        /// <summary>
        /// Save a Mesas_Reserva
        /// 
        /// This method checks if a Mesas_Reserva entity exists and calls the corresponding create or modify method.
        /// </summary>
        /// <param name="Mesas_Reserva">Mesas_Reserva</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesas_Reserva Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesas_Reserva</exception>
        public static Guid Save(Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Save(db, MesasReserva, GuidUsuario);
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Save(MarketEntities db, Mesas_Reservas MesasReserva, Guid GuidUsuario)
        {
            // A stored Guid leads to Modify. An unknown or Empty Guid leads to Create, which
            // assigns a new Guid when it is Empty.
            if (Exists(db, MesasReserva.Guid))
                return Modify(db, MesasReserva, GuidUsuario);
            else
                return Create(db, MesasReserva, GuidUsuario);
        }
        /// <summary>
        /// Element logic delete
        /// </summary>
        /// <param name="Mesas_Reserva">Mesas_Reserva</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <exception cref="System.InvalidOperationException"/>
        /// <exception cref="System.ArgumentNullException">Mesas_Reserva</exception>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Mesas_Reservas Mesas_Reserva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Mesas_Reserva, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, so the Guid must name a stored reservation.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Mesas_Reservas Mesas_Reserva, Guid GuidUsuario)
        {
            // Soft delete: the row stays stored with Activo false, so ListAll no longer returns
            // it. FechaBaja copies FechaModif, giving both the same server time.
            Mesas_Reserva.Activo = false;
            Mesas_Reserva.GuidUsuarioModif = GuidUsuario;
            Mesas_Reserva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Mesas_Reserva.GuidUsuarioBaja = GuidUsuario;
            Mesas_Reserva.FechaBaja = Mesas_Reserva.FechaModif;
            // Setting the state on an untracked entity attaches it to this context as Modified.
            db.Entry(Mesas_Reserva).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #region Other Methods

        public static void Anular(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Anular(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Anular(Mesas_Reservas Mesas_Reserva, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Anular(db, Mesas_Reserva, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Anular(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, so the Guid must name a stored reservation.
            Anular(db, Find(db, Guid), GuidUsuario);
        }
        public static void Anular(MarketEntities db, Mesas_Reservas Mesas_Reserva, Guid GuidUsuario)
        {
            // Differs from Delete only by setting IdEstado to 3 before the same deactivation and
            // audit stamps, so the row leaves ListAll results either way.
            Mesas_Reserva.IdEstado = 3;
            Mesas_Reserva.Activo = false;
            Mesas_Reserva.GuidUsuarioModif = GuidUsuario;
            Mesas_Reserva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Mesas_Reserva.GuidUsuarioBaja = GuidUsuario;
            Mesas_Reserva.FechaBaja = Mesas_Reserva.FechaModif;
            db.Entry(Mesas_Reserva).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion
    }
}
