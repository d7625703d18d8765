/*
 * Describes a table reservation: which client it is for, how many people, an optional table, a
 * time window given by FechaDesde and FechaHasta, and a state id. It also carries audit fields and
 * links. The extended properties add display values: two strings that callers fill in, and two
 * read-only hour strings derived from the window.
 */
using DalraRio.Market.Entities;
using System;

namespace DalraRio.Market.Model
{
    public class Mesas_Reservas
    {
        #region Propiedades

        public Guid Guid { get; set; }

        public Guid GuidEmpresa { get; set; }

        public Guid GuidCliente { get; set; }

        public int CantidadPersonas { get; set; }

        /// <summary>
        /// Nullable, so a reservation can exist without an assigned table.
        /// </summary>
        public Nullable<Guid> GuidMesa { get; set; }

        public string Observaciones { get; set; }

        public DateTime FechaDesde { get; set; }

        public DateTime FechaHasta { get; set; }

        public int IdEstado { get; set; }

        public DateTime FechaAlta { get; set; }

        public Guid GuidUsuarioAlta { get; set; }

        public Nullable<DateTime> FechaBaja { get; set; }

        public Nullable<Guid> GuidUsuarioBaja { get; set; }

        public DateTime FechaModif { get; set; }

        public Guid GuidUsuarioModif { get; set; }

        public bool Activo { get; set; }

        public virtual Entidades_Clientes Entidades_Clientes { get; set; }

        public virtual Mesas Mesas { get; set; }

        public virtual Reservas_Estados Reservas_Estados { get; set; }

        #endregion

        #region Propiedades (Extendidas)

        /// <summary>
        /// Plain strings that are not derived from Entidades_Clientes or Mesas here. They stay null
        /// unless a caller sets them.
        /// </summary>
        public string EntidadCliente { get; set; }

        public string Mesa { get; set; }

        /// <summary>
        /// Uses the 24-hour "HH:mm" format and drops the date. For example, 21:05 gives "21:05".
        /// The ':' in a custom format is the culture's time separator.
        /// </summary>
        public string HoraDesde { get { return FechaDesde.ToString("HH:mm"); } }

        public string HoraHasta { get { return FechaHasta.ToString("HH:mm"); } }

        #endregion
    }
}
