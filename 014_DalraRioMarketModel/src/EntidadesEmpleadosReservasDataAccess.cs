/*
 * Reads and writes employee reservation rows through an Entity Framework context, using soft
 * deletion and user and timestamp audit fields. Each operation has two overloads. One opens its
 * own MarketEntities with a 1800-second command timeout, calls the other, and for writes then
 * calls SaveChanges. The other takes the caller's context and only stages changes, so several
 * calls can share one context and be committed by a single SaveChanges. Create, Modify and Delete
 * take their timestamps from MarketDateTimeDataAccess.GetServerTime on that same context.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DalraRio.Market.Entities;
using DalraRio.Market.Data;


namespace DalraRio.Market.Model
{
    public class EntidadesEmpleadosReservasDataAccess
    {
        /// <summary>
        /// The context is disposed on return, so the returned entity is no longer tracked; a later
        /// Modify or Delete attaches it to a fresh context.
        /// </summary>
        public static Entidades_Empleados_Reservas Find(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Entidades_Empleados_Reservas entidades_empleados_reserva = Find(db, Guid );
                return entidades_empleados_reserva;
            }
        }

        /// <summary>
        /// Yields null when no row has this Guid. Soft-deleted rows also match, because Activo is
        /// not checked.
        /// </summary>
        public static Entidades_Empleados_Reservas Find(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Empleados_Reservas
                    where p.Guid.Equals(Guid)
                    select p).FirstOrDefault();

        }

        public static bool Exists(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid );
            }
        }

        /// <summary>
        /// Counts matching rows without looking at Activo, so a soft-deleted row still counts as
        /// existing; Save uses this to choose between Modify and Create.
        /// </summary>
        public static bool Exists(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Empleados_Reservas
                    where p.Guid.Equals(Guid)
                    select p).Count() > 0; ;
        }
        public static List<Entidades_Empleados_Reservas> ListAll(System.Guid GuidEmpresa, bool bSoloPendientes = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, bSoloPendientes);
            }
        }

        /// <summary>
        /// Filters by company only, so inactive rows come back too. With bSoloPendientes true, only
        /// rows whose IdEstado is below 3 remain: IdEstado 2 is kept and 3 is dropped.
        /// </summary>
        public static List<Entidades_Empleados_Reservas> ListAll(MarketEntities db, System.Guid GuidEmpresa, bool bSoloPendientes = false)
        {
            return (from p in db.Entidades_Empleados_Reservas where p.GuidEmpresa == GuidEmpresa && (!bSoloPendientes || p.IdEstado < 3)  select p).ToList();
        }        
        
        public static List<Entidades_Empleados_Reservas> ListAll(System.Guid GuidEmpresa, System.Guid GudiEmpleado, System.Guid GuidServicio, DateTime FechaDesde, DateTime FechaHasta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, GudiEmpleado, GuidServicio, FechaDesde, FechaHasta);
            }
        }

        /// <summary>
        /// Keeps active rows of one employee and item whose start is at or after FechaDesde and
        /// whose end is strictly before FechaHasta. For a range of 10:00 to 12:00, a 10:00–11:30
        /// reservation is returned, but a 10:00–12:00 one is not.
        /// </summary>
        public static List<Entidades_Empleados_Reservas> ListAll(MarketEntities db, System.Guid GuidEmpresa, System.Guid GuidEmpleado, System.Guid GuidServicio, DateTime FechaDesde, DateTime FechaHasta)
        {
            return (from p in db.Entidades_Empleados_Reservas where p.Activo && p.GuidEmpresa == GuidEmpresa && p.GuidEmpleado == GuidEmpleado && p.GuidItem == GuidServicio && p.FechaDesde >= FechaDesde && p.FechaHasta < FechaHasta select p).ToList();
        }

        public static System.Guid Create(Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Create(db, EntidadesEmpleadosReserva, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Only stages an insert, which reaches the database when SaveChanges runs. The Guid is
        /// made in memory, so the returned value is already valid; a Guid supplied by the caller is
        /// kept.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            if (EntidadesEmpleadosReserva.Guid == System.Guid.Empty)
                EntidadesEmpleadosReserva.Guid = System.Guid.NewGuid();
            // New rows start active, and the creation and last-change stamps share one user and
            // one instant, so FechaModif equals FechaAlta until the first Modify.
            EntidadesEmpleadosReserva.Activo = true;
            EntidadesEmpleadosReserva.GuidUsuarioAlta = GuidUsuario;
            EntidadesEmpleadosReserva.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesEmpleadosReserva.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosReserva.FechaModif = EntidadesEmpleadosReserva.FechaAlta;            
            db.Entidades_Empleados_Reservas.Add(EntidadesEmpleadosReserva);
            return EntidadesEmpleadosReserva.Guid;            
        }

        public static System.Guid Modify(Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesEmpleadosReserva, GuidUsuario);
                db.SaveChanges();
                return EntidadesEmpleadosReserva.Guid;
            }
        }

        /// <summary>
        /// Any exception from Attach is caught and ignored, so the method always continues to the
        /// stamping and state change below.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            try
            {
                db.Entidades_Empleados_Reservas.Attach(EntidadesEmpleadosReserva);
            }
            catch
            {
            }
            EntidadesEmpleadosReserva.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosReserva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified makes Entity Framework write every mapped column from
            // this object, FechaAlta and GuidUsuarioAlta included. The object must therefore carry
            // their stored values, or they are overwritten.
            db.Entry(EntidadesEmpleadosReserva).State = System.Data.Entity.EntityState.Modified;
            return EntidadesEmpleadosReserva.Guid;
        }

        public static System.Guid Save(Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Save(db, EntidadesEmpleadosReserva, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Upsert keyed on Guid. A stored row, even a soft-deleted one, goes to Modify, which does
        /// not reset Activo; anything else goes to Create. An object with Guid.Empty normally takes
        /// the Create path and gets a new Guid.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Empleados_Reservas EntidadesEmpleadosReserva, System.Guid GuidUsuario)
        {
            if(Exists(db, EntidadesEmpleadosReserva.Guid))
                return Modify(db, EntidadesEmpleadosReserva, GuidUsuario);
            else
                return Create(db, EntidadesEmpleadosReserva, GuidUsuario);
        }

        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Entidades_Empleados_Reservas Entidades_Empleados_Reserva, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Empleados_Reserva, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find returns null for an unknown Guid, so the Guid must belong to a stored row.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid ), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Activo false, and the Baja fields get the
        /// same user and instant as the Modif fields. Marking the entity Modified attaches it if
        /// needed and rewrites all its columns.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Empleados_Reservas Entidades_Empleados_Reserva, System.Guid GuidUsuario)
        {
            Entidades_Empleados_Reserva.Activo = false;
            Entidades_Empleados_Reserva.GuidUsuarioModif = GuidUsuario;
            Entidades_Empleados_Reserva.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Empleados_Reserva.GuidUsuarioBaja = GuidUsuario;
            Entidades_Empleados_Reserva.FechaBaja = Entidades_Empleados_Reserva.FechaModif;
            db.Entry(Entidades_Empleados_Reserva).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
