using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Detalle de remitos internos
    /// </summary>
    public class Remitos_Internos_Detalle
    {
        /// <summary>
        /// Guid del detalle
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Guid del remito interno
        /// </summary>
        public System.Guid GuidRemitoInterno { get; set; }

        /// <summary>
        /// Guid del item
        /// </summary>
        public System.Guid GuidItem { get; set; }

        /// <summary>
        /// Cantidad de item
        /// </summary>
        public decimal Cantidad { get; set; }

        /// <summary>
        /// Precio de costo
        /// </summary>
        public Nullable<decimal> PrecioCosto { get; set; }

        /// <summary>
        /// Ubicacion
        /// </summary>
        public string Ubicacion { get; set; }

        /// <summary>
        /// Observaciones
        /// </summary>
        public string Observaciones { get; set; }

        /// <summary>
        /// Cantidad recibida
        /// </summary>
        public Nullable<decimal> CantidadRecibida { get; set; }

        /// <summary>
        /// Guid de stock
        /// </summary>
        public Nullable<System.Guid> GuidStock { get; set; }

        /// <summary>
        /// Numero de partida
        /// </summary>
        public string NumeroPartida { get; set; }

        /// <summary>
        /// Fecha de vencimiento de partida
        /// </summary>
        public Nullable<System.DateTime> FechaVtoPartida { get; set; }

        /// <summary>
        /// Activo?
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Fecha de alta
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Guid de usuario de alta
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Fecha de baja
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Guid de usuario de baja
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        /// <summary>
        /// Fecha de modificacion
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Guid de usuario de modificacion
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Null until the line is sent from the local database to the remote one.
        /// </summary>
        public Nullable<System.DateTime> FechaEnvio { get; set; }

        public virtual Items Items { get; set; }
        /// <summary>
        /// Null when GuidStock is null.
        /// </summary>
        public virtual Items_Stocks Items_Stocks { get; set; }
        public virtual Remitos_Internos Remitos_Internos { get; set; }
    }
}
