using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Lista de precios
    /// </summary>
    public class Precios_Listas
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Precios_Listas()
        {
            // Both collections start empty so detail rows and suppliers can be attached to a new
            // list before it is saved.
            this.Precios_Listas_Detalle = new HashSet<Precios_Listas_Detalle>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
        }

        /// <summary>
        /// Guid de precio lista
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Guid de empresa
        /// </summary>
        public System.Guid GuidEmpresa { get; set; }

        /// <summary>
        /// Codigo de lista de precios
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Descripcion de la lista de precios
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Fecha de alta
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Guid de usuario alta
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Fecha de baja
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Guid de usuario baja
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
        /// Hora desde para mostrar en venta
        /// </summary>
        public Nullable<System.DateTime> HoraDesde { get; set; }

        /// <summary>
        /// Hora hasta para mostrar en venta
        /// </summary>
        public Nullable<System.DateTime> HoraHasta { get; set; }

        /// <summary>
        /// Precio lista comision
        /// </summary>
        public Nullable<System.Guid> GuidPrecioListaComision { get; set; }

        /// <summary>
        /// Precio lista relacion
        /// </summary>
        public Nullable<System.Guid> GuidPrecioListaRelacion { get; set; }

        /// <summary>
        /// Porcentaje relacion
        /// </summary>
        public Nullable<decimal> PorcentajeRelacion { get; set; }

        /// <summary>
        /// Porcentaje default
        /// </summary>
        public Nullable<decimal> PorcentajeDefault { get; set; }

        /// <summary>
        /// Entity Framework navigation properties, loaded lazily because they are virtual.
        /// </summary>
        public virtual ICollection<Precios_Listas_Detalle> Precios_Listas_Detalle { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
    }
}
