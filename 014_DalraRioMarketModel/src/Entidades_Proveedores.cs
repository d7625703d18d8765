/*
 * Holds a supplier of a company with its code and optional defaults for its purchase vouchers:
 * supplier type, manufacturer, branch, price list, payment condition, invoice type, concept type,
 * VAT declaration expense type and three withholdings. Every one of those keys is nullable, so any
 * default can be absent. The constructor starts the two collections as empty sets. The address
 * texts are filled by callers, since the class has only GuidDireccion and no address navigation.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Supplier of a company, with the defaults its purchase vouchers take.
    /// </summary>
    public class Entidades_Proveedores
    {
        /// <summary>
        /// Starting both collections empty keeps a new supplier's lists non-null.
        /// </summary>
        public Entidades_Proveedores()
        {
            this.Entidades_Proveedores_IIBB = new HashSet<Entidades_Proveedores_IIBB>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }

        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public int Codigo { get; set; }
        public Nullable<System.Guid> GuidDireccion { get; set; }
        /// <summary>
        /// IdTipo is the only int key; every other reference here is a nullable Guid.
        /// </summary>
        public Nullable<int> IdTipo { get; set; }
        public Nullable<System.Guid> GuidFabricante { get; set; }
        public Nullable<System.Guid> GuidSucursal { get; set; }
        public Nullable<System.Guid> GuidPrecioLista { get; set; }
        public Nullable<System.Guid> GuidComprobCondPago { get; set; }
        public Nullable<System.Guid> GuidComprobFactTipo { get; set; }
        public Nullable<System.Guid> GuidComprobCptoTipo { get; set; }
        public Nullable<System.Guid> GuidGastoTipoDecJuradaIva { get; set; }
        /// <summary>
        /// GuidRetencionGan, GuidRetencionIB and GuidRetencionSUSS all reference rows of
        /// Retenciones.
        /// </summary>
        public Nullable<System.Guid> GuidRetencionGan { get; set; }
        public Nullable<System.Guid> GuidRetencionIB { get; set; }
        public Nullable<System.Guid> GuidRetencionSUSS { get; set; }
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
        /// Reference navigations for the company and for each default key. Each stays null while
        /// its key is null.
        /// </summary>
        public virtual Empresas Empresas { get; set; }
        public virtual Entidades_Proveedores_Tipos Entidades_Proveedores_Tipos { get; set; }
        public virtual Items_Fabricantes Items_Fabricantes { get; set; }
        public virtual Sucursales Sucursales { get; set; }
        public virtual Precios_Listas Precios_Listas { get; set; }
        public virtual Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pagos { get; set; }
        public virtual Comprobantes_Fact_Tipos Comprobantes_Fact_Tipos { get; set; }
        public virtual Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipos { get; set; }
        public virtual Gastos_Tipos_Dec_Jurada_Iva Gastos_Tipos_Dec_Jurada_Iva { get; set; }
        /// <summary>
        /// Retenciones, Retenciones1 and Retenciones2 are three navigations of the same type, one
        /// for each withholding key above. Their names do not say which key each one follows.
        /// </summary>
        public virtual Retenciones Retenciones { get; set; }
        public virtual Retenciones Retenciones1 { get; set; }
        public virtual Retenciones Retenciones2 { get; set; }
        /// <summary>
        /// The supplier's IIBB rows and its vouchers, both started empty by the constructor.
        /// </summary>
        public virtual ICollection<Entidades_Proveedores_IIBB> Entidades_Proveedores_IIBB { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
    }
}
