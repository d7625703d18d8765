/*
 * Reservation of an employee for a client within a company, covering FechaDesde to FechaHasta,
 * with a category key, text fields, an int IdEstado with a Reservas_Estados reference, and audit
 * stamps.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Entidades_Empleados_Reservas
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidCliente { get; set; }
        public System.Guid GuidEmpleado { get; set; }
        /// <summary>
        /// GuidCategoria has no matching reference property in this class, unlike the company,
        /// employee and client keys.
        /// </summary>
        public System.Guid GuidCategoria { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime FechaDesde { get; set; }
        public System.DateTime FechaHasta { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// IdEstado is a non-nullable int and reads 0 on a new instance until it is set.
        /// </summary>
        public int IdEstado { get; set; }
        /// <summary>
        /// GuidItem is nullable, so a reservation may name no item.
        /// </summary>
        public Nullable<System.Guid> GuidItem { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
        public virtual Reservas_Estados Reservas_Estados { get; set; }
    }
}
