/*
 * Holds a customer row of a company, with its numeric code, names, trading name, document and tax
 * numbers, optional address and user, and audit fields. The constructor gives every collection
 * navigation an empty HashSet, so a customer built with new can be enumerated or added to without
 * null checks. Direccion, Localidad and Provincia are plain properties that callers set.
 * Descripcion joins the names: Apellido "Gómez" and Nombres "Ana" give "Gómez Ana", and a null
 * Nombres gives "Gómez " with a trailing space, because C# concatenation treats null as empty.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Customer of a company, with its tax and document numbers and an optional address.
    /// </summary>
    public class Entidades_Clientes
    {
        /// <summary>
        /// Creates the eight collections up front; without this, a new customer's collections would
        /// be null until something assigned them.
        /// </summary>
        public Entidades_Clientes()
        {
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Entidades_Clientes_Discrim = new HashSet<Entidades_Clientes_Discrim>();
            this.Comprobantes_Recibos = new HashSet<Comprobantes_Recibos>();
            this.Entidades_Empleados_Reservas = new HashSet<Entidades_Empleados_Reservas>();
            this.Encuestas = new HashSet<Encuestas>();
            this.Mesas_Reservas = new HashSet<Mesas_Reservas>();
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        }

        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        /// <summary>
        /// Numeric code kept beside the Guid key; other tables and the navigations use the Guid.
        /// </summary>
        public int Codigo { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NombreFantasia { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        /// <summary>
        /// Null when the customer has no address; GuidUsuario below is likewise null when no user
        /// account is linked.
        /// </summary>
        public Nullable<System.Guid> GuidDireccion { get; set; }
        public Nullable<System.Guid> GuidUsuario { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        /// <summary>
        /// Texts of the address, filled by the callers after the query; they are not columns.
        /// </summary>
        public string Direccion { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        /// <summary>
        /// Apellido and Nombres separated by a space.
        /// </summary>
        public string Descripcion { get { return Apellido + " " + Nombres; } }

        /// <summary>
        /// Reference navigations to the company, the user and the address. Each has nothing to load
        /// while its key is null.
        /// </summary>
        public virtual Empresas Empresas { get; set; }
        public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
        public virtual Entidades_Direcciones Entidades_Direcciones { get; set; }
        /// <summary>
        /// Collection navigations, each started empty by the constructor.
        /// </summary>
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Entidades_Clientes_Discrim> Entidades_Clientes_Discrim { get; set; }
        public virtual ICollection<Comprobantes_Recibos> Comprobantes_Recibos { get; set; }
        public virtual ICollection<Entidades_Empleados_Reservas> Entidades_Empleados_Reservas { get; set; }
        public virtual ICollection<Encuestas> Encuestas { get; set; }
        public virtual ICollection<Mesas_Reservas> Mesas_Reservas { get; set; }
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    }
}
