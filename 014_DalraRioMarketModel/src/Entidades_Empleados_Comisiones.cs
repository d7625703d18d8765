/*
 * Commission record for an employee on one receivable detail line under an item category, holding
 * a nullable percentage, amount and attention time plus audit stamps.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Entidades_Empleados_Comisiones
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpleado { get; set; }
        public System.Guid GuidCategoria { get; set; }
        /// <summary>
        /// GuidComprobDetalle links to the Comprobantes_Deudores_Detalles reference, and
        /// GuidCategoria links to Items_Categorias.
        /// </summary>
        public System.Guid GuidComprobDetalle { get; set; }
        /// <summary>
        /// PorcComision and Importe are separate nullable properties; nothing in this class works
        /// out one from the other, so callers that need both must fill each.
        /// </summary>
        public Nullable<decimal> PorcComision { get; set; }
        public Nullable<decimal> Importe { get; set; }
        public Nullable<decimal> TiempoAtencion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// GuidItem is nullable and has no matching reference property in this class.
        /// </summary>
        public Nullable<System.Guid> GuidItem { get; set; }
    
        public virtual Comprobantes_Deudores_Detalles Comprobantes_Deudores_Detalles { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Items_Categorias Items_Categorias { get; set; }
    }
}
