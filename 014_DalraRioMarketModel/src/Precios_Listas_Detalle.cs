using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Detalle de una lista de precios
    /// </summary>
    public class Precios_Listas_Detalle
    {
        /// <summary>
        /// Item de la lista de precios
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Guid de la lista de precios
        /// </summary>
        public System.Guid GuidPreciosLista { get; set; }

        /// <summary>
        /// Guid del item
        /// </summary>
        public System.Guid GuidItem { get; set; }

        /// <summary>
        /// Guid del stock - En caso que el precio sea diferenciado por stock
        /// </summary>
        public Nullable<System.Guid> GuidStock { get; set; }

        /// <summary>
        /// Porcentaje de incremento (+) o decremento (-) del precio de costo del item
        /// </summary>
        public Nullable<decimal> Porcentaje { get; set; }

        /// <summary>
        /// Precio de venta del item para la lista de precios
        /// </summary>
        public decimal PrecioVta { get; set; }

        /// <summary>
        /// Fecha de alta del registro
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Guid de usuario dado de alta del registro
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Fecha de baja del registro
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Guid de usuario dado de baja del registro
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        /// <summary>
        /// Fecha de modificacion. Valor utilizado para el proceso de sincronizacion
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Guid de usuario de modificacion. Valor utilizado para el proceso de sincronizacion
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Activo
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Secuencia. Valor utilizado para le proceso de sincronizacion
        /// </summary>
        public int Secuencia { get; set; }

        /// <summary>
        /// Fecha de envio de precios. Valor utilizado para le proceso de sincronizacion
        /// </summary>
        public Nullable<System.DateTime> FechaEnvio { get; set; }

        /// <summary>
        /// Items_Stocks stays null when GuidStock is null.
        /// </summary>
        public virtual Items Items { get; set; }
        public virtual Precios_Listas Precios_Listas { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
    }
}
