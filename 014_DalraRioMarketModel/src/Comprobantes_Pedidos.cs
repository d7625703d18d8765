/*
 * Holds one order with its company, branch and optional customer, table and employee. It also
 * carries type and state ids, a stored total and amount to pay, and the usual audit columns. Lines
 * hang off Comprobantes_Pedidos_Detalles, and state and type resolve through the lookup
 * navigations. Total is stored as given and not summed from the lines.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;

    public class Comprobantes_Pedidos
    {
        /// <summary>
        /// Starts the line collection empty so lines can be added to a new order without a null
        /// check.
        /// </summary>
        public Comprobantes_Pedidos()
        {
            this.Comprobantes_Pedidos_Detalles = new HashSet<Comprobantes_Pedidos_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidSucursal { get; set; }
        /// <summary>
        /// Unlike the debtor voucher, whose GuidEntidadCliente is required, the customer here is
        /// nullable, so an order can exist with no customer.
        /// </summary>
        public Nullable<System.Guid> GuidEntidadCliente { get; set; }
        public Nullable<System.Guid> GuidMesa { get; set; }
        public Nullable<System.Guid> GuidEmpleado { get; set; }
        public int IdTipo { get; set; }
        public int IdEstado { get; set; }
        public Nullable<bool> Retira { get; set; }
        /// <summary>
        /// A non-nullable stored value, while ImporteAbonar is nullable. Neither one is
        /// recalculated when lines change.
        /// </summary>
        public decimal Total { get; set; }
        public Nullable<decimal> ImporteAbonar { get; set; }
        public string MensajePedido { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public Nullable<int> Operacion { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Comprobantes_Pedidos_Estados Comprobantes_Pedidos_Estados { get; set; }
        public virtual Comprobantes_Pedidos_Tipos Comprobantes_Pedidos_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Pedidos_Detalles> Comprobantes_Pedidos_Detalles { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Mesas Mesas { get; set; }
        public virtual Sucursales Sucursales { get; set; }
    }
}
