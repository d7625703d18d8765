/*
 * Lookup of expense types keyed by Guid, with a string Codigo, a description and a
 * GeneraCreditoFiscal flag, linked both to the suppliers and to the supplier documents that use
 * it; the constructor starts both collections empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Gastos_Tipos_Dec_Jurada_Iva
    {
        public Gastos_Tipos_Dec_Jurada_Iva()
        {
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }
    
        public System.Guid Guid { get; set; }
        /// <summary>
        /// Codigo is a string here, unlike the int Codigo on Empresas and
        /// Entidades_Empleados_Sectores.
        /// </summary>
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// GeneraCreditoFiscal is a plain bool and starts as false until it is set.
        /// </summary>
        public bool GeneraCreditoFiscal { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
    }
}
