/*
 * Date range from FechaDesde to FechaHasta for one employee, with creation, deactivation and
 * change stamps.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Entidades_Empleados_Francos
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpleado { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a new instance holds DateTime.MinValue in each until
        /// they are set.
        /// </summary>
        public System.DateTime FechaDesde { get; set; }
        public System.DateTime FechaHasta { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
    
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
    }
}
