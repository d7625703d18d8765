/*
 * Describes one shift of an employee for a service, with a display text built from the name and
 * the start and end times.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class TurnoEnt
    {
        public Guid GuidEmpleado { get; set; }

        public string Empleado { get; set; }

        public Guid GuidCategoria { get; set; }

        public string Categoria { get; set; }

        public Guid GuidServicio { get; set; }

        public string Servicio { get; set; }

        public DateTime FechaDesde { get; set; }

        public DateTime FechaHasta { get; set; }

        /// <summary>
        /// The end shows only hour and minute, so no end day appears.
        /// </summary>
        public string Descripcion { get { return string.Format("{0} {1} a {2}", Empleado, FechaDesde.ToString("dd/MM HH:mm"), FechaHasta.ToString("HH:mm")); } }
    }
}
