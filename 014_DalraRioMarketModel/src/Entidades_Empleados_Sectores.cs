/*
 * Employee sectors owned by a company, identified by a Guid and an int Codigo, with audit stamps
 * and a set of employees that the constructor starts empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Entidades_Empleados_Sectores
    {
        public Entidades_Empleados_Sectores()
        {
            this.Entidades_Empleados = new HashSet<Entidades_Empleados>();
        }
    
        public System.Guid Guid { get; set; }
        /// <summary>
        /// Codigo is an int that defaults to 0, and nothing in this class keeps it unique within a
        /// company.
        /// </summary>
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Entidades_Empleados> Entidades_Empleados { get; set; }
    }
}
