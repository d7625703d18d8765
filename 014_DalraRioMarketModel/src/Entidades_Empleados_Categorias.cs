using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Item category an employee serves, with its commission rate and time of attention; a row
    /// with GuidItem set applies to that item only.
    /// </summary>
    public class Entidades_Empleados_Categorias
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidCategoria { get; set; }
        public System.Guid GuidEmpleado { get; set; }
        public Nullable<System.Guid> GuidItem { get; set; }
        public Nullable<decimal> PorcComision { get; set; }
        public Nullable<decimal> TiempoAtencion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        public virtual Empresas Empresas { get; set; }
        public virtual Items_Categorias Items_Categorias { get; set; }
    }
}
