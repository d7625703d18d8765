/*
 * Models a survey taken for a company. Nullable Guid keys can tie it to a client, a table and an
 * employee, and it keeps its detail rows and related receivable documents in collections that the
 * constructor starts empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Encuestas
    {
        public Encuestas()
        {
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Encuestas_Detalles = new HashSet<Encuestas_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        /// <summary>
        /// Unlike GuidEmpresa, these three keys can be null, and their references
        /// Entidades_Clientes, Mesas and Entidades_Empleados stay null unless assigned.
        /// </summary>
        public Nullable<System.Guid> GuidCliente { get; set; }
        public Nullable<System.Guid> GuidMesa { get; set; }
        public Nullable<System.Guid> GuidEmpleado { get; set; }
        /// <summary>
        /// Oservaciones holds free text and may be null.
        /// </summary>
        public string Oservaciones { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        /// <summary>
        /// Activo starts as false on a new instance until it is set.
        /// </summary>
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Encuestas_Detalles> Encuestas_Detalles { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Mesas Mesas { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
    }
}
