/*
 * Holds an employee of a company: names, document and tax numbers, notes, hire date, optional
 * address, timetable and sector keys, a required user key, Secuencia, FechaEnviado, and audit
 * fields. The constructor creates every collection navigation as an empty HashSet, so a new
 * employee never has null collections. Direccion, Localidad, Provincia and Sector are plain texts
 * that callers set. Descripcion is computed the same way as for customers, so Apellido "Pérez"
 * with Nombres "Luis" gives "Pérez Luis".
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Employee of a company, linked to its user account, sector, timetable and address.
    /// </summary>
    public class Entidades_Empleados
    {
        /// <summary>
        /// Creates nine sets. Comprobantes_Deudores_Detalles is created twice, once under its own
        /// name and once under the name ending in 1, and the two are separate collections.
        /// </summary>
        public Entidades_Empleados()
        {
            this.Entidades_Empleados_Francos = new HashSet<Entidades_Empleados_Francos>();
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Comprobantes_Deudores_Detalles = new HashSet<Comprobantes_Deudores_Detalles>();
            this.Comprobantes_Deudores_Detalles1 = new HashSet<Comprobantes_Deudores_Detalles>();
            this.Entidades_Empleados_Reservas = new HashSet<Entidades_Empleados_Reservas>();
            this.Encuestas = new HashSet<Encuestas>();
            this.Entidades_Empleados_Comisiones = new HashSet<Entidades_Empleados_Comisiones>();
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        }

        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public int Codigo { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaIngreso { get; set; }
        /// <summary>
        /// These three keys are nullable, so an employee can have no address, timetable or sector.
        /// </summary>
        public Nullable<System.Guid> GuidDireccion { get; set; }
        public Nullable<System.Guid> GuidHorario { get; set; }
        public Nullable<System.Guid> GuidoSector { get; set; }
        /// <summary>
        /// Not nullable, unlike the customer's GuidUsuario, so every employee row holds a user key.
        /// </summary>
        public System.Guid GuidUsuario { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        /// <summary>
        /// Texts of the address and sector, filled by the callers after the query; they are not columns.
        /// </summary>
        public string Direccion { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        public string Sector { get; set; }
        /// <summary>
        /// Apellido and Nombres separated by a space.
        /// </summary>
        public string Descripcion { get { return Apellido + " " + Nombres; } }

        /// <summary>
        /// Only the company, user and sector have reference navigations here. The address and
        /// timetable are reachable only through their Guid keys.
        /// </summary>
        public virtual Empresas Empresas { get; set; }
        public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
        public virtual Entidades_Empleados_Sectores Entidades_Empleados_Sectores { get; set; }
        public virtual ICollection<Entidades_Empleados_Francos> Entidades_Empleados_Francos { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        /// <summary>
        /// A second collection of the same detail type as the one above, for a second link from
        /// those rows to an employee. An employee can appear in either list, so code that reads
        /// details must pick the right one.
        /// </summary>
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles1 { get; set; }
        public virtual ICollection<Entidades_Empleados_Reservas> Entidades_Empleados_Reservas { get; set; }
        public virtual ICollection<Encuestas> Encuestas { get; set; }
        public virtual ICollection<Entidades_Empleados_Comisiones> Entidades_Empleados_Comisiones { get; set; }
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    }
}
