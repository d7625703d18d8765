/*
 * Holds one company record: scalar values for identity, tax data, audit stamps and billing, single
 * references to its type, label, address and seller, and dozens of collections of records that
 * belong to the company. The constructor gives every collection an empty HashSet, so a new
 * instance can take Add calls at once, while the single references stay null until assigned. All
 * members are plain auto-properties, so when a scalar key and a reference describe the same link,
 * changing one does nothing to the other.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Empresas
    {
        /// <summary>
        /// Allocates a fresh empty set for each collection property, so callers never meet a null
        /// collection on a new instance unless they assign null themselves.
        /// </summary>
        public Empresas()
        {
            // Entidades_Clientes_Tipos and Entidades_Clientes_Tipos1 hold the same element type;
            // they pair with the two separate company references, Empresas and Empresas1, on
            // Entidades_Clientes_Tipos, so a client type shows up in whichever set matches the
            // reference that points here.
            this.Entidades_Clientes_Tipos = new HashSet<Entidades_Clientes_Tipos>();
            this.Entidades_Clientes_Tipos1 = new HashSet<Entidades_Clientes_Tipos>();
            this.Items_Agrupadores = new HashSet<Items_Agrupadores>();
            this.Items_Categorias = new HashSet<Items_Categorias>();
            this.Items = new HashSet<Items>();
            this.Items_Fabricantes = new HashSet<Items_Fabricantes>();
            this.Sucursales = new HashSet<Sucursales>();
            this.Bancos_Movimientos_Tipos = new HashSet<Bancos_Movimientos_Tipos>();
            this.Comprobantes_Valores_Cheques_Estados = new HashSet<Comprobantes_Valores_Cheques_Estados>();
            this.Comprobantes_Valores_Tipos = new HashSet<Comprobantes_Valores_Tipos>();
            this.Ofertas = new HashSet<Ofertas>();
            this.Items_Stocks = new HashSet<Items_Stocks>();
            this.Items_Codigos_Barras = new HashSet<Items_Codigos_Barras>();
            this.Entidades_Empleados = new HashSet<Entidades_Empleados>();
            this.Entidades_Empleados_Sectores = new HashSet<Entidades_Empleados_Sectores>();
            this.Vistas_Forms = new HashSet<Vistas_Forms>();
            this.Vistas_Grillas = new HashSet<Vistas_Grillas>();
            this.Comprobantes_Cierres_Agrupa = new HashSet<Comprobantes_Cierres_Agrupa>();
            this.Comprobantes_Fact_Tipos = new HashSet<Comprobantes_Fact_Tipos>();
            this.Comprobantes_Tipos = new HashSet<Comprobantes_Tipos>();
            this.Monedas = new HashSet<Monedas>();
            this.Comprobantes_Conceptos_Tipos = new HashSet<Comprobantes_Conceptos_Tipos>();
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Comprobantes_Recibos = new HashSet<Comprobantes_Recibos>();
            this.Cajas_Arqueos = new HashSet<Cajas_Arqueos>();
            this.Entidades_Empleados_Reservas = new HashSet<Entidades_Empleados_Reservas>();
            this.Entidades_Empleados_Categorias = new HashSet<Entidades_Empleados_Categorias>();
            this.Encuestas = new HashSet<Encuestas>();
            this.Mesas = new HashSet<Mesas>();
            this.Mesas_Sectores = new HashSet<Mesas_Sectores>();
            this.Entidades_Clientes = new HashSet<Entidades_Clientes>();
            this.Comprobantes_Valores_Tipos_Cuotas = new HashSet<Comprobantes_Valores_Tipos_Cuotas>();
            this.Cajas_Ingresos_Egresos = new HashSet<Cajas_Ingresos_Egresos>();
            this.Items_Preferencias = new HashSet<Items_Preferencias>();
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
            this.Empresas_Licency_Audit = new HashSet<Empresas_Licency_Audit>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
            this.Remitos_Internos = new HashSet<Remitos_Internos>();
            this.Items_Descuentos = new HashSet<Items_Descuentos>();
            this.Comprobantes_Deudores_Relacion = new HashSet<Comprobantes_Deudores_Relacion>();
            this.Horarios = new HashSet<Horarios>();
        }
    
        /// <summary>
        /// Guid is the record's key type here, while the type and label lookups use int Id values
        /// instead.
        /// </summary>
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        /// <summary>
        /// IdEmpresaTipo is a non-nullable int and reads 0 on a new instance until it is set.
        /// </summary>
        public int IdEmpresaTipo { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string NombreFantasia { get; set; }
        public string NroDocumento { get; set; }
        public string NroImpositivo { get; set; }
        public string Contribuyente { get; set; }
        /// <summary>
        /// GuidDireccion and GuidVendedor are nullable, so a company may have no address or seller
        /// key; the matching references Entidades_Direcciones and Vendedores further down stay null
        /// unless assigned.
        /// </summary>
        public Nullable<System.Guid> GuidDireccion { get; set; }
        public Nullable<System.Guid> GuidVendedor { get; set; }
        /// <summary>
        /// The creation and last-change stamps are non-nullable, so a new instance holds
        /// DateTime.MinValue and Guid.Empty in them until they are set; the Baja pair is nullable
        /// and stays null unless filled.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        /// <summary>
        /// Activo is a plain bool, so a new instance starts with false until the flag is set.
        /// </summary>
        public bool Activo { get; set; }
        /// <summary>
        /// Secuencia is an int with no default other than 0.
        /// </summary>
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaInicioActividades { get; set; }
        /// <summary>
        /// These billing values are nullable, so code that reads them must handle null apart from
        /// false or zero; for example, a null Suscripcion is not the same as false.
        /// </summary>
        public Nullable<bool> RequiereComprobPago { get; set; }
        public Nullable<decimal> Abono { get; set; }
        public Nullable<decimal> Salgo { get; set; }
        public Nullable<System.DateTime> FechaCobro { get; set; }
        public Nullable<bool> Suscripcion { get; set; }
        /// <summary>
        /// MercadoPagoEmail is a free string and may be null or empty.
        /// </summary>
        public string MercadoPagoEmail { get; set; }
        /// <summary>
        /// IdEtiqueta is a nullable int, the same type as the int Id of Empresas_Etiquetas, which
        /// is referenced further down.
        /// </summary>
        public Nullable<int> IdEtiqueta { get; set; }
    
        /// <summary>
        /// Single references such as Empresas_Tipos, Entidades_Direcciones, Empresas_Etiquetas and
        /// Vendedores get no value from the constructor, so they are null on a new instance.
        /// </summary>
        public virtual Empresas_Tipos Empresas_Tipos { get; set; }
        /// <summary>
        /// Each collection has a public setter, so assigning a new collection or null replaces the
        /// empty HashSet the constructor created.
        /// </summary>
        public virtual ICollection<Entidades_Clientes_Tipos> Entidades_Clientes_Tipos { get; set; }
        public virtual ICollection<Entidades_Clientes_Tipos> Entidades_Clientes_Tipos1 { get; set; }
        public virtual ICollection<Items_Agrupadores> Items_Agrupadores { get; set; }
        public virtual ICollection<Items_Categorias> Items_Categorias { get; set; }
        public virtual ICollection<Items> Items { get; set; }
        public virtual ICollection<Items_Fabricantes> Items_Fabricantes { get; set; }
        public virtual ICollection<Sucursales> Sucursales { get; set; }
        public virtual ICollection<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados { get; set; }
        public virtual ICollection<Comprobantes_Valores_Tipos> Comprobantes_Valores_Tipos { get; set; }
        public virtual ICollection<Ofertas> Ofertas { get; set; }
        public virtual ICollection<Items_Stocks> Items_Stocks { get; set; }
        public virtual ICollection<Items_Codigos_Barras> Items_Codigos_Barras { get; set; }
        public virtual ICollection<Entidades_Empleados> Entidades_Empleados { get; set; }
        public virtual ICollection<Entidades_Empleados_Sectores> Entidades_Empleados_Sectores { get; set; }
        public virtual ICollection<Vistas_Forms> Vistas_Forms { get; set; }
        public virtual ICollection<Vistas_Grillas> Vistas_Grillas { get; set; }
        public virtual ICollection<Comprobantes_Cierres_Agrupa> Comprobantes_Cierres_Agrupa { get; set; }
        public virtual ICollection<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Tipos> Comprobantes_Tipos { get; set; }
        public virtual ICollection<Monedas> Monedas { get; set; }
        public virtual ICollection<Comprobantes_Conceptos_Tipos> Comprobantes_Conceptos_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Comprobantes_Recibos> Comprobantes_Recibos { get; set; }
        public virtual ICollection<Cajas_Arqueos> Cajas_Arqueos { get; set; }
        public virtual ICollection<Entidades_Empleados_Reservas> Entidades_Empleados_Reservas { get; set; }
        public virtual ICollection<Entidades_Empleados_Categorias> Entidades_Empleados_Categorias { get; set; }
        public virtual ICollection<Encuestas> Encuestas { get; set; }
        public virtual ICollection<Mesas> Mesas { get; set; }
        public virtual ICollection<Mesas_Sectores> Mesas_Sectores { get; set; }
        public virtual Entidades_Direcciones Entidades_Direcciones { get; set; }
        public virtual ICollection<Entidades_Clientes> Entidades_Clientes { get; set; }
        public virtual ICollection<Comprobantes_Valores_Tipos_Cuotas> Comprobantes_Valores_Tipos_Cuotas { get; set; }
        public virtual ICollection<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
        public virtual ICollection<Items_Preferencias> Items_Preferencias { get; set; }
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
        /// <summary>
        /// Empresas_Licency_Audit collects the stamped records that name this company through their
        /// GuidEmpresa.
        /// </summary>
        public virtual ICollection<Empresas_Licency_Audit> Empresas_Licency_Audit { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
        public virtual ICollection<Remitos_Internos> Remitos_Internos { get; set; }
        public virtual ICollection<Items_Descuentos> Items_Descuentos { get; set; }
        public virtual Empresas_Etiquetas Empresas_Etiquetas { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Relacion> Comprobantes_Deudores_Relacion { get; set; }
        public virtual ICollection<Horarios> Horarios { get; set; }
        public virtual Vendedores Vendedores { get; set; }
    }
}
