/*
 * Exposes the market database through one Entity Framework 6 DbContext, with one DbSet per entity
 * type so callers can query, add and remove rows by type. The constructor finds its connection
 * through a named connection string. OnModelCreating refuses Code First model building, so the
 * model must come from mapping metadata supplied through that connection string. All sets on one
 * instance share a single change tracker, so entities loaded or added through different sets are
 * written together by one SaveChanges call. The entity classes that follow are plain classes whose
 * virtual navigation properties link these sets to one another.
 */
namespace DalraRio.Market.Model
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class MarketEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look the connection string up by name in the
        /// application's configuration file and fail if no such entry exists, instead of treating
        /// the text as a database name or a raw connection string. An instance opens the connection
        /// when it needs it and is not thread safe, and its change tracker grows with every entity
        /// it loads. Use one instance per unit of work and dispose it afterwards.
        /// </summary>
        public MarketEntities()
            : base("name=MarketEntities")
        {
        }

        /// <summary>
        /// Entity Framework calls this only when it has to build the model from the classes by
        /// convention, which happens when the connection string carries no mapping metadata.
        /// Throwing UnintentionalCodeFirstException turns that case into an error on first use of
        /// the context, rather than letting conventions infer a schema that may not match the
        /// database. Removing the throw would switch the context to Code First mapping without any
        /// warning.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// The DbContext base constructor finds each DbSet property with a public setter and
        /// assigns it, so none of these is null after construction. A LINQ query on a set is
        /// translated to SQL and runs only when it is enumerated, while Find first looks at
        /// entities this instance already tracks and only then queries. Because the properties are
        /// virtual, a derived class, such as a test double, can replace them.
        /// </summary>
        public virtual DbSet<Contactos> Contactos { get; set; }
        public virtual DbSet<Contactos_Sectores> Contactos_Sectores { get; set; }
        public virtual DbSet<Contactos_Sectores_Rel> Contactos_Sectores_Rel { get; set; }
        public virtual DbSet<Contribuyentes_Tipos> Contribuyentes_Tipos { get; set; }
        /// <summary>
        /// Several entity types here, such as Mesas, Mesas_Sectores and Monedas, carry an Empresas
        /// navigation property, so their rows reference entities of this set.
        /// </summary>
        public virtual DbSet<Empresas> Empresas { get; set; }
        public virtual DbSet<Empresas_Tipos> Empresas_Tipos { get; set; }
        /// <summary>
        /// Notificaciones_Emails reaches this set through its Entidades_Clientes_Tipos navigation
        /// property.
        /// </summary>
        public virtual DbSet<Entidades_Clientes_Tipos> Entidades_Clientes_Tipos { get; set; }
        public virtual DbSet<Items> Items { get; set; }
        public virtual DbSet<Items_Agrupadores> Items_Agrupadores { get; set; }
        public virtual DbSet<Items_Categorias> Items_Categorias { get; set; }
        public virtual DbSet<Items_Depositos> Items_Depositos { get; set; }
        public virtual DbSet<Items_Estados> Items_Estados { get; set; }
        public virtual DbSet<Items_Fabricantes> Items_Fabricantes { get; set; }
        public virtual DbSet<Iva_Tipos> Iva_Tipos { get; set; }
        public virtual DbSet<Localidades> Localidades { get; set; }
        public virtual DbSet<Paises> Paises { get; set; }
        public virtual DbSet<Provincias> Provincias { get; set; }
        public virtual DbSet<Sucursales> Sucursales { get; set; }
        public virtual DbSet<Tablas> Tablas { get; set; }
        public virtual DbSet<Vendedores> Vendedores { get; set; }
        public virtual DbSet<Seguridad_Usuarios> Seguridad_Usuarios { get; set; }
        /// <summary>
        /// Menu_Eventos, Menu_Items and Menu_Items_Tipos are linked to one another. Each Menu_Items
        /// entity references one Menu_Eventos and one Menu_Items_Tipos, and each of those holds a
        /// collection of Menu_Items. Menu_Items also references its own type, so menu items can be
        /// nested.
        /// </summary>
        public virtual DbSet<Menu_Eventos> Menu_Eventos { get; set; }
        public virtual DbSet<Menu_Items> Menu_Items { get; set; }
        public virtual DbSet<Menu_Items_Tipos> Menu_Items_Tipos { get; set; }
        public virtual DbSet<Reportes> Reportes { get; set; }
        public virtual DbSet<Reportes_Campos> Reportes_Campos { get; set; }
        public virtual DbSet<Reportes_Campos_Grupos> Reportes_Campos_Grupos { get; set; }
        public virtual DbSet<Reportes_Campos_Tipos> Reportes_Campos_Tipos { get; set; }
        public virtual DbSet<Reportes_Hojas> Reportes_Hojas { get; set; }
        /// <summary>
        /// Menu_Usuarios_Eventos has no navigation properties, so querying it never loads related
        /// entities, and any link to a user rests only on its GuidUsuario value.
        /// </summary>
        public virtual DbSet<Menu_Usuarios_Eventos> Menu_Usuarios_Eventos { get; set; }
        public virtual DbSet<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos { get; set; }
        public virtual DbSet<Cajas> Cajas { get; set; }
        public virtual DbSet<Cajas_Ingresos_Egresos_Tipos> Cajas_Ingresos_Egresos_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Valores> Comprobantes_Valores { get; set; }
        public virtual DbSet<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados { get; set; }
        public virtual DbSet<Comprobantes_Valores_Tipos> Comprobantes_Valores_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Valores_Tipos_Agrupa> Comprobantes_Valores_Tipos_Agrupa { get; set; }
        public virtual DbSet<Contable_SubDiarios_Tipos> Contable_SubDiarios_Tipos { get; set; }
        public virtual DbSet<Items_Stocks_Audit_Conceptos> Items_Stocks_Audit_Conceptos { get; set; }
        public virtual DbSet<Parametros> Parametros { get; set; }
        public virtual DbSet<Precios_Listas> Precios_Listas { get; set; }
        public virtual DbSet<Precios_Listas_Detalle> Precios_Listas_Detalle { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Estados> Comprobantes_Deudores_Estados { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Logs_Tipos> Comprobantes_Deudores_Logs_Tipos { get; set; }
        public virtual DbSet<Ofertas> Ofertas { get; set; }
        public virtual DbSet<Items_Stocks> Items_Stocks { get; set; }
        public virtual DbSet<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Logs> Comprobantes_Deudores_Logs { get; set; }
        public virtual DbSet<Items_Codigos_Barras> Items_Codigos_Barras { get; set; }
        public virtual DbSet<Seguridad_Acciones> Seguridad_Acciones { get; set; }
        public virtual DbSet<Seguridad_Roles> Seguridad_Roles { get; set; }
        public virtual DbSet<Seguridad_Roles_Acciones> Seguridad_Roles_Acciones { get; set; }
        public virtual DbSet<Seguridad_Roles_Menu_Items> Seguridad_Roles_Menu_Items { get; set; }
        public virtual DbSet<Seguridad_Usuarios_Roles> Seguridad_Usuarios_Roles { get; set; }
        public virtual DbSet<Entidades_Empleados> Entidades_Empleados { get; set; }
        public virtual DbSet<Entidades_Empleados_Sectores> Entidades_Empleados_Sectores { get; set; }
        public virtual DbSet<Sucursales_Usuarios> Sucursales_Usuarios { get; set; }
        public virtual DbSet<Entidades_Empleados_Francos> Entidades_Empleados_Francos { get; set; }
        public virtual DbSet<Vistas> Vistas { get; set; }
        public virtual DbSet<Vistas_Botones> Vistas_Botones { get; set; }
        public virtual DbSet<Vistas_Campos> Vistas_Campos { get; set; }
        public virtual DbSet<Vistas_Campos_Forms> Vistas_Campos_Forms { get; set; }
        public virtual DbSet<Vistas_Campos_Forms_Solapas> Vistas_Campos_Forms_Solapas { get; set; }
        public virtual DbSet<Vistas_Campos_Grillas> Vistas_Campos_Grillas { get; set; }
        public virtual DbSet<Vistas_Campos_Tipos> Vistas_Campos_Tipos { get; set; }
        public virtual DbSet<Vistas_Forms> Vistas_Forms { get; set; }
        public virtual DbSet<Vistas_Forms_Botones> Vistas_Forms_Botones { get; set; }
        public virtual DbSet<Vistas_Grillas> Vistas_Grillas { get; set; }
        public virtual DbSet<Vistas_Grillas_Botones> Vistas_Grillas_Botones { get; set; }
        public virtual DbSet<Vistas_Campos_Contenido> Vistas_Campos_Contenido { get; set; }
        public virtual DbSet<Vistas_Tablas> Vistas_Tablas { get; set; }
        public virtual DbSet<Vistas_Tablas_Campos> Vistas_Tablas_Campos { get; set; }
        public virtual DbSet<Vistas_Tablas_Campos_Contenido> Vistas_Tablas_Campos_Contenido { get; set; }
        public virtual DbSet<Vistas_Tablas_Contenido> Vistas_Tablas_Contenido { get; set; }
        public virtual DbSet<Numeradores> Numeradores { get; set; }
        public virtual DbSet<Codigos_Postales> Codigos_Postales { get; set; }
        public virtual DbSet<Cajas_Ingresos_Egresos_Conceptos> Cajas_Ingresos_Egresos_Conceptos { get; set; }
        public virtual DbSet<Cajas_Arqueos_Monedas_Tipos> Cajas_Arqueos_Monedas_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Cierres_Agrupa> Comprobantes_Cierres_Agrupa { get; set; }
        public virtual DbSet<Comprobantes_Cierres_Detalle> Comprobantes_Cierres_Detalle { get; set; }
        public virtual DbSet<Comprobantes_Condiciones_Pagos> Comprobantes_Condiciones_Pagos { get; set; }
        public virtual DbSet<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Tipos> Comprobantes_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Tipos_Agrupa> Comprobantes_Tipos_Agrupa { get; set; }
        /// <summary>
        /// Monedas holds collections of Comprobantes_Recibos, Comprobantes_Proveedores and
        /// Comprobantes_Proveedores_Detalles, so entities of those three sets can be reached from a
        /// Monedas entity.
        /// </summary>
        public virtual DbSet<Monedas> Monedas { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Cierres> Comprobantes_Deudores_Cierres { get; set; }
        public virtual DbSet<Comprobantes_Conceptos_Tipos> Comprobantes_Conceptos_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        public virtual DbSet<Entidades_Clientes_Discrim> Entidades_Clientes_Discrim { get; set; }
        public virtual DbSet<Comprobantes_Recibos> Comprobantes_Recibos { get; set; }
        public virtual DbSet<Comprobantes_Recibos_Detalles> Comprobantes_Recibos_Detalles { get; set; }
        public virtual DbSet<Items_Composiciones> Items_Composiciones { get; set; }
        public virtual DbSet<Cajas_Arqueos> Cajas_Arqueos { get; set; }
        public virtual DbSet<Cajas_Arqueos_Detalles> Cajas_Arqueos_Detalles { get; set; }
        public virtual DbSet<Entidades_Empleados_Reservas> Entidades_Empleados_Reservas { get; set; }
        public virtual DbSet<Entidades_Empleados_Categorias> Entidades_Empleados_Categorias { get; set; }
        public virtual DbSet<Encuestas> Encuestas { get; set; }
        public virtual DbSet<Encuestas_Detalles> Encuestas_Detalles { get; set; }
        public virtual DbSet<Encuestas_Items> Encuestas_Items { get; set; }
        public virtual DbSet<Encuestas_Satisfaccion> Encuestas_Satisfaccion { get; set; }
        /// <summary>
        /// Mesas, Mesas_Estados and Mesas_Sectores form a group. Each Mesas entity references one
        /// Mesas_Estados and one Mesas_Sectores, and both of those hold a collection of Mesas.
        /// Mesas also holds collections of Comprobantes_Deudores, Encuestas, Mesas_Reservas and
        /// Comprobantes_Pedidos.
        /// </summary>
        public virtual DbSet<Mesas> Mesas { get; set; }
        public virtual DbSet<Mesas_Estados> Mesas_Estados { get; set; }
        public virtual DbSet<Mesas_Sectores> Mesas_Sectores { get; set; }
        public virtual DbSet<Entidades_Direcciones> Entidades_Direcciones { get; set; }
        public virtual DbSet<Entidades_Clientes> Entidades_Clientes { get; set; }
        public virtual DbSet<Reservas_Estados> Reservas_Estados { get; set; }
        public virtual DbSet<Mesas_Reservas> Mesas_Reservas { get; set; }
        public virtual DbSet<Comprobantes_Pedidos_Estados> Comprobantes_Pedidos_Estados { get; set; }
        public virtual DbSet<Comprobantes_Pedidos_Tipos> Comprobantes_Pedidos_Tipos { get; set; }
        public virtual DbSet<Entidades_Empleados_Comisiones> Entidades_Empleados_Comisiones { get; set; }
        public virtual DbSet<Comprobantes_Valores_Tipos_Cuotas> Comprobantes_Valores_Tipos_Cuotas { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Expedicion_Estados> Comprobantes_Deudores_Expedicion_Estados { get; set; }
        public virtual DbSet<Cajas_Ingresos_Egresos> Cajas_Ingresos_Egresos { get; set; }
        public virtual DbSet<Sync_Scripts_Historial> Sync_Scripts_Historial { get; set; }
        public virtual DbSet<Items_Codigos_Balanzas> Items_Codigos_Balanzas { get; set; }
        public virtual DbSet<Items_Preferencias> Items_Preferencias { get; set; }
        public virtual DbSet<Items_Combos_Grupos> Items_Combos_Grupos { get; set; }
        public virtual DbSet<Items_Combos_Detalles> Items_Combos_Detalles { get; set; }
        public virtual DbSet<Notificaciones_Cuentas> Notificaciones_Cuentas { get; set; }
        /// <summary>
        /// Notificaciones_Emails entities reference Entidades_Clientes_Tipos through one navigation
        /// property and hold no collections.
        /// </summary>
        public virtual DbSet<Notificaciones_Emails> Notificaciones_Emails { get; set; }
        public virtual DbSet<Notificaciones_Templates> Notificaciones_Templates { get; set; }
        public virtual DbSet<Cierres_Turnos> Cierres_Turnos { get; set; }
        public virtual DbSet<Sync_Tablas> Sync_Tablas { get; set; }
        public virtual DbSet<Comprobantes_Pedidos_Detalles> Comprobantes_Pedidos_Detalles { get; set; }
        public virtual DbSet<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
        public virtual DbSet<Empresas_Licency_Audit> Empresas_Licency_Audit { get; set; }
        public virtual DbSet<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual DbSet<Entidades_Proveedores_IIBB> Entidades_Proveedores_IIBB { get; set; }
        public virtual DbSet<Entidades_Proveedores_Tipos> Entidades_Proveedores_Tipos { get; set; }
        public virtual DbSet<Gastos_Tipos_Dec_Jurada_Iva> Gastos_Tipos_Dec_Jurada_Iva { get; set; }
        public virtual DbSet<Retenciones> Retenciones { get; set; }
        public virtual DbSet<Retenciones_Detalle> Retenciones_Detalle { get; set; }
        public virtual DbSet<Retenciones_Tipos> Retenciones_Tipos { get; set; }
        public virtual DbSet<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
        public virtual DbSet<Comprobantes_Proveedores_Detalles> Comprobantes_Proveedores_Detalles { get; set; }
        public virtual DbSet<Comprobantes_Proveedores_Cierres> Comprobantes_Proveedores_Cierres { get; set; }
        public virtual DbSet<Remitos_Internos> Remitos_Internos { get; set; }
        public virtual DbSet<Remitos_Internos_Detalle> Remitos_Internos_Detalle { get; set; }
        public virtual DbSet<Remitos_Internos_Estados> Remitos_Internos_Estados { get; set; }
        public virtual DbSet<Items_Descuentos> Items_Descuentos { get; set; }
        public virtual DbSet<Empresas_Etiquetas> Empresas_Etiquetas { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Relacion> Comprobantes_Deudores_Relacion { get; set; }
        public virtual DbSet<Comprobantes_Deudores_Relacion_Tipos> Comprobantes_Deudores_Relacion_Tipos { get; set; }
        public virtual DbSet<Horarios> Horarios { get; set; }
        public virtual DbSet<Ofertas_Detalles> Ofertas_Detalles { get; set; }
    }
}
