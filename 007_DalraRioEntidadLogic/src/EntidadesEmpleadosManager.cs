/*
 * Answers two staffing questions for a company: which active employees exist, enriched with
 * address and sector text, and when employees can or cannot be booked. Free slots come from a
 * chain of overloads: by service, each employee who serves it is expanded over the next three
 * days, and each day produces at most one slot, starting at the schedule's start time and lasting
 * the employee's attention time. Unavailable periods are computed separately, for today only, as
 * blocks outside each employee's working hours. Public entry points without a context open one
 * with a 1800-second timeout and delegate to the overload that takes it.
 */
using DalraRio.Entidad.Logic;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.Comprobante;
using DalraRio.Market.Entities.Entidades;
using DalraRio.Market.Entities.Items;
using DalraRio.Market.Entities.Utils;
using DalraRio.Market.Enum;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Entidad.Logic
{
    #region Empleados

    public class EntidadesEmpleadosManager
    {
        /// <summary>
        /// Owns the context for the whole call, so the sector and address lookups reuse it.
        /// </summary>
        public static List<Entidades_Empleados> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }
        /// <summary>
        /// Filters to active employees of the company, then fills display text for address,
        /// locality, province and sector on each one.
        /// </summary>
        public static List<Entidades_Empleados> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            List<Entidades_Empleados> lstEntidades = db.Entidades_Empleados.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();

            foreach (Entidades_Empleados entidad in lstEntidades)
            {
                if (entidad.GuidDireccion != null)
                {
                    Entidades_Direcciones dir = EntidadesDireccionesDataAccess.Find(db, entidad.GuidDireccion.Value);
                    entidad.Direccion = dir.Direccion;
                    entidad.Localidad = LocalidadesDataAccess.Find(db, dir.IdLocalidad).Nombre;
                    entidad.Provincia = ProvinciasDataAccess.Find(db, dir.IdProvincia).Nombre;
                }
                else
                {
                    entidad.Direccion = "Indefinida";
                    entidad.Localidad = "Indefinida";
                    entidad.Provincia = "Indefinida";
                }
                // Sector is resolved independently of the address, so an employee can have a real
                // address and an undefined sector or the reverse.
                if (entidad.GuidoSector != null)
                {
                    entidad.Sector = EntidadesEmpleadosSectoresDataAccess.Find(db, entidad.GuidoSector.Value).Descripcion;
                }
                else
                {
                    entidad.Sector = "Indefinido";
                }
            }
            return lstEntidades;
        }
        /// <summary>
        /// Collects free slots for a service across all employees linked to it; the other two
        /// filters are passed as null so only company and service restrict the categories.
        /// </summary>
        public static List<TurnoEnt> ListAllHorariosDisponibles(Guid GuidEmpresa, Guid GuidServicio)
        {
            // Aca debo obtener la lista de los empleados que trabajan ese servicio
            List<TurnoEnt> lstReturn = new List<TurnoEnt>();
            List<Entidades_Empleados_Categorias> lstCategorias = EntidadesEmpleadosCategoriasDataAccess.ListAll(GuidEmpresa, default(Nullable<Guid>), default(Nullable<Guid>),GuidServicio);

            foreach (Entidades_Empleados_Categorias empCat in lstCategorias)
            {
                List<TurnoEnt> lstTmp = ListAllHorariosDisponibles(GuidEmpresa, empCat.GuidEmpleado, GuidServicio);
                // An employee that appears in several category rows for the service contributes
                // its slots once per row.
                lstReturn = lstReturn.Concat(lstTmp).ToList();

            }
            return lstReturn;
        }
        /// <summary>
        /// Covers today and the next two days using the server's date, not the local clock. An
        /// employee without a schedule yields an empty list.
        /// </summary>
        public static List<TurnoEnt> ListAllHorariosDisponibles(Guid GuidEmpresa, Guid GuidEmpleado, Guid GuidServicio)
        {
            // Buscado para los proximos 3 dias
            int iCantidadDias = 3;
            DateTime dtToday = MarketDateTimeDataAccess.GetServerTime().Date;
            List<TurnoEnt> lstTurnos = new List<TurnoEnt>();
            Entidades_Empleados empleado = EntidadesEmpleadosDataAccess.Find(GuidEmpleado);

            if (empleado.GuidHorario != null)
            {
                Horarios horario = HorariosDataAccess.Find(empleado.GuidHorario.Value);
                // Reservations are read once for the whole window, from today to today plus three
                // days, and shared by every day's check below.
                List<Entidades_Empleados_Reservas> lstReservas = EntidadesEmpleadosReservasDataAccess.ListAll(GuidEmpresa, GuidEmpleado, GuidServicio, dtToday, dtToday.AddDays(iCantidadDias));
                Items item = ItemsDataAccess.Find(GuidServicio);
                Entidades_Empleados_Categorias empleadoCategoria = EntidadesEmpleadosCategoriasDataAccess.Find(GuidEmpleado, item);
                // Attention time falls back to 30 minutes when the employee's category has none
                // set.
                int iTiempoAtencion = (int)empleadoCategoria.TiempoAtencion.GetValueOrDefault(30);

                // Day offsets 0, 1 and 2 are checked, so the window is three calendar days
                // including today.
                for (int i = 0; i < iCantidadDias; i++)
                {
                    lstTurnos = lstTurnos.Concat(ListAllHorariosDisponibles(dtToday.AddDays(i), empleado, horario, lstReservas, iTiempoAtencion)).ToList();
                }
            }

            return lstTurnos;
        }
        /// <summary>
        /// Returns zero or one slot for a day: none when the schedule gives no start time for that
        /// date, or when a reservation begins inside the candidate slot.
        /// </summary>
        public static List<TurnoEnt> ListAllHorariosDisponibles(DateTime date, Entidades_Empleados empleado, Horarios horario, List<Entidades_Empleados_Reservas> reservas, int iTiempoAtencion)
        {
            List<TurnoEnt> returnHorarios = new List<TurnoEnt>();

            DateTime? inicioTurno = horario.GetInicia(date);

            if (inicioTurno != null)
            {
                // With a start of 09:00 and 30 minutes of attention, the candidate slot runs 09:00
                // to 09:30.
                DateTime finTurno = ((DateTime)inicioTurno).AddMinutes((double)iTiempoAtencion);
                DateTime? horarioCorta = horario.GetCorta(date);

                // Only a reservation's start is tested against the half-open range; with the slot
                // above, one starting at 09:15 blocks it, one starting at 09:30 does not, and one
                // starting at 08:45 and ending at 09:15 does not either.
                if (!reservas.Exists(p => p.FechaDesde >= inicioTurno.Value && p.FechaDesde < finTurno))
                {
                    TurnoEnt turno = new TurnoEnt()
                    {
                        Empleado = empleado.Descripcion,
                        FechaDesde = (DateTime)inicioTurno,
                        FechaHasta = finTurno
                    };
                    returnHorarios.Add(turno);
                }
            }

            return returnHorarios;
        }
        /// <summary>
        /// Opens a context with a 1800-second timeout for the day's unavailable blocks and disposes
        /// it after they are built.
        /// </summary>
        public static List<Entidades_Empleados_Reservas> ListAllHorariosNoDisponibles(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAllHorariosNoDisponibles(db, GuidEmpresa);
            }
        }
        /// <summary>
        /// Builds today's "No disponible" blocks per active employee, matching schedules only from
        /// the company's active Horarios rows loaded once up front.
        /// </summary>
        public static List<Entidades_Empleados_Reservas> ListAllHorariosNoDisponibles(MarketEntities db, Guid GuidEmpresa)
        {
            List<Entidades_Empleados_Reservas> lstEmpleadosReservas = new List<Entidades_Empleados_Reservas>();

            List<Entidades_Empleados> lstEmpleados = db.Entidades_Empleados.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();
            List<Horarios> lstHorarios = db.Horarios.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();

            // Uses the local machine date, unlike the free-slot search, which asks the server for
            // its time.
            DateTime dtHoy = DateTime.Today;


            foreach (Entidades_Empleados empleado in lstEmpleados)
            {
                // Every block starts at midnight today; its end depends on the schedule found
                // below.
                Entidades_Empleados_Reservas empleadoReserva =
                    new Entidades_Empleados_Reservas()
                    {
                        GuidEmpleado = empleado.Guid,
                        FechaDesde = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, default(int), default(int), default(int)),
                        Descripcion = "No disponible"
                    };
                // Si no tiene horario carga todo el dia indefinidamente
                if (empleado.GuidHorario == null)
                {
                    // Without a schedule the employee is blocked from 00:00:00 to 23:59:59.
                    empleadoReserva.FechaHasta = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, 23, 59, 59);
                    lstEmpleadosReservas.Add(empleadoReserva);
                }
                else
                {
                    // A schedule that is inactive or belongs to another company is not in the
                    // loaded list, so it is treated as no schedule for today.
                    Horarios horario = lstHorarios.Find(p => p.Guid == empleado.GuidHorario.Value);
                    // Desde medianoche hasta la hora que inicia el horariocorresponde al dia de hoy
                    DateTime? dt = horario != null ? horario.GetInicia(dtHoy) : null;
                    if (dt != null)
                    {
                        // Seconds are set to zero here, so with a 09:00 start the first block is
                        // 00:00:00 to 09:00:00.
                        empleadoReserva.FechaHasta = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, ((DateTime)dt).Hour, ((DateTime)dt).Minute, default(int));
                        lstEmpleadosReservas.Add(empleadoReserva);
                        DateTime? dt2 = horario.GetCorta(dtHoy);
                        if (dt2 != null)
                        {
                            // The break block runs from the cut time to the resume time; a 13:00
                            // cut and 16:00 resume give 13:00:00 to 16:00:59.
                            DateTime dt3 = horario.GetRetoma(dtHoy);

                            empleadoReserva =
                                new Entidades_Empleados_Reservas()
                                {
                                    GuidEmpleado = empleado.Guid,
                                    FechaDesde = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, ((DateTime)dt2).Hour, ((DateTime)dt2).Minute, 0),
                                    FechaHasta = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, dt3.Hour, dt3.Minute, 59),
                                    Descripcion = "No disponible"
                                };
                            lstEmpleadosReservas.Add(empleadoReserva);
                        }
                        
                        // The closing block runs from the end time to 23:59:59, so a 20:00 end
                        // gives 20:00:00 to 23:59:59, making three or four blocks for a scheduled
                        // employee.
                        DateTime dt4 = horario.GetFinaliza(dtHoy);
                        empleadoReserva =
                                new Entidades_Empleados_Reservas()
                                {
                                    GuidEmpleado = empleado.Guid,
                                    FechaDesde = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, dt4.Hour, dt4.Minute, 0),
                                    FechaHasta = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, 23, 59, 59),
                                    Descripcion = "No disponible"
                                };
                        lstEmpleadosReservas.Add(empleadoReserva);
                    }
                    else
                    {
                        // El el hoy que no tiene horario de atencion
                        empleadoReserva.FechaHasta = new DateTime(dtHoy.Year, dtHoy.Month, dtHoy.Day, 23, 59, 59);
                        // A schedule with no start today blocks the whole day, the same as having
                        // no schedule.
                        lstEmpleadosReservas.Add(empleadoReserva);
                    }
                }
            }

            return lstEmpleadosReservas;
        }


    }

    #endregion
}
