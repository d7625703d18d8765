-- SQLite schema of the MarketEntities database: every table and column that the model or the
-- given raw SQL reads. Guids are text, text compares case-insensitively; int identities,
-- every Secuencia and Empresas.Id are filled by the database.

CREATE TABLE [Contactos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [IdTabla] int,
  [GuidEntidad] uniqueidentifier COLLATE NOCASE,
  [Apellido] nvarchar COLLATE NOCASE,
  [Nombres] nvarchar COLLATE NOCASE,
  [Email] nvarchar COLLATE NOCASE,
  [Celular] nvarchar COLLATE NOCASE,
  [Telefono] nvarchar COLLATE NOCASE,
  [Interno] nvarchar COLLATE NOCASE,
  [FechaNacimiento] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Contactos_Sectores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Contactos_Sectores_Rel] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Contribuyentes_Tipos] (
  [Id] nvarchar NOT NULL PRIMARY KEY COLLATE NOCASE
);
CREATE TABLE [Empresas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [IdEmpresaTipo] int,
  [Apellido] nvarchar COLLATE NOCASE,
  [Nombres] nvarchar COLLATE NOCASE,
  [NombreFantasia] nvarchar COLLATE NOCASE,
  [NroDocumento] nvarchar COLLATE NOCASE,
  [NroImpositivo] nvarchar COLLATE NOCASE,
  [Contribuyente] nvarchar COLLATE NOCASE,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [GuidVendedor] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaInicioActividades] datetime,
  [RequiereComprobPago] bit,
  [Abono] real,
  [Salgo] real,
  [FechaCobro] datetime,
  [Suscripcion] bit,
  [MercadoPagoEmail] nvarchar COLLATE NOCASE,
  [IdEtiqueta] int,
  [Id] int
);
CREATE TRIGGER [Empresas_Secuencia] AFTER INSERT ON [Empresas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Empresas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Empresas]) WHERE rowid = NEW.rowid; END;
CREATE TRIGGER [Empresas_Id] AFTER INSERT ON [Empresas] WHEN NEW.[Id] IS NULL BEGIN UPDATE [Empresas] SET [Id] = (SELECT IFNULL(MAX([Id]), 0) + 1 FROM [Empresas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Empresas_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Entidades_Clientes_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Entidades_Clientes_Tipos_Secuencia] AFTER INSERT ON [Entidades_Clientes_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Entidades_Clientes_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Entidades_Clientes_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [IdIvaVenta] int,
  [IdIvaCompra] int,
  [GuidAgrupador] uniqueidentifier COLLATE NOCASE,
  [GuidCategoria] uniqueidentifier COLLATE NOCASE,
  [GuidFabricante] uniqueidentifier COLLATE NOCASE,
  [CantidadMinVta] real,
  [CantidadUnidades] real,
  [Habilitado] bit,
  [Heladera] bit,
  [Certificado] nvarchar COLLATE NOCASE,
  [Gtin] nvarchar COLLATE NOCASE,
  [FechaEstado] datetime,
  [IdEstado] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Servicio] bit,
  [FechaEnviado] datetime,
  [Orden] int,
  [MateriaPrima] bit,
  [QuickAccess] bit,
  [Alto] int,
  [Ancho] int,
  [MargenSuperior] int,
  [MargenIzquierdo] int,
  [Color] nvarchar COLLATE NOCASE,
  [HasImage] bit,
  [Elaboracion] nvarchar COLLATE NOCASE,
  [GuidChildren] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Items_Secuencia] AFTER INSERT ON [Items] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Agrupadores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime
);
CREATE TRIGGER [Items_Agrupadores_Secuencia] AFTER INSERT ON [Items_Agrupadores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Agrupadores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Agrupadores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Categorias] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Orden] int,
  [FechaEnviado] datetime,
  [TerminalName] nvarchar COLLATE NOCASE,
  [PrinterName] nvarchar COLLATE NOCASE,
  [AjusteDtoEfectivo] real
);
CREATE TRIGGER [Items_Categorias_Secuencia] AFTER INSERT ON [Items_Categorias] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Categorias] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Categorias]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Depositos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime
);
CREATE TRIGGER [Items_Depositos_Secuencia] AFTER INSERT ON [Items_Depositos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Depositos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Depositos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Items_Fabricantes] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime
);
CREATE TRIGGER [Items_Fabricantes_Secuencia] AFTER INSERT ON [Items_Fabricantes] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Fabricantes] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Fabricantes]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Iva_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Porcentaje] real,
  [IvaDefecto] bit,
  [IvaOperaEsp] bit,
  [CITIAlicuota] nvarchar COLLATE NOCASE,
  [CITITipoAgrup] nvarchar COLLATE NOCASE,
  [IVATipoFactElec] int,
  [DescFactAcumDetPorIVA] nvarchar COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Iva_Tipos_Secuencia] AFTER INSERT ON [Iva_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Iva_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Iva_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Localidades] (
  [Id] int NOT NULL PRIMARY KEY,
  [Nombre] nvarchar COLLATE NOCASE,
  [IdProvincia] int
);
CREATE TABLE [Paises] (
  [Id] int NOT NULL PRIMARY KEY,
  [Nombre] nvarchar COLLATE NOCASE
);
CREATE TABLE [Provincias] (
  [Id] int NOT NULL PRIMARY KEY,
  [Nombre] nvarchar COLLATE NOCASE,
  [IdPais] int,
  [CodImpositivo] nvarchar COLLATE NOCASE
);
CREATE TABLE [Sucursales] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [Nombre] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [CertificatePath] nvarchar COLLATE NOCASE,
  [NroImpositivo] nvarchar COLLATE NOCASE
);
CREATE TRIGGER [Sucursales_Secuencia] AFTER INSERT ON [Sucursales] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Sucursales] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Sucursales]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Tablas] (
  [Id] int NOT NULL PRIMARY KEY,
  [Nombre] nvarchar COLLATE NOCASE,
  [LastUpdate] datetime
);
CREATE TABLE [Vendedores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Apellido] nvarchar COLLATE NOCASE,
  [Nombres] nvarchar COLLATE NOCASE,
  [NombreFantasia] nvarchar COLLATE NOCASE,
  [NroDocumento] nvarchar COLLATE NOCASE,
  [NroImpositivo] nvarchar COLLATE NOCASE,
  [Contribuyente] nvarchar COLLATE NOCASE,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vendedores_Secuencia] AFTER INSERT ON [Vendedores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vendedores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vendedores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Seguridad_Usuarios] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [UserName] nvarchar COLLATE NOCASE,
  [Password] nvarchar COLLATE NOCASE,
  [Email] nvarchar COLLATE NOCASE,
  [IdSexo] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime,
  [GuidCaja] uniqueidentifier COLLATE NOCASE,
  [IsActive] bit
);
CREATE TRIGGER [Seguridad_Usuarios_Secuencia] AFTER INSERT ON [Seguridad_Usuarios] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Seguridad_Usuarios] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Seguridad_Usuarios]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Menu_Eventos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Menu_Items] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [IdMenuItemTipo] int,
  [Orden] int,
  [IdMenuEvento] int,
  [GuidParent] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [IdRefValor] int
);
CREATE TABLE [Menu_Items_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Reportes] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] nvarchar COLLATE NOCASE,
  [PaperWidth] int,
  [PaperHeight] int,
  [DetailSeparation] int,
  [IdReporteHoja] int,
  [PrinterName] nvarchar COLLATE NOCASE,
  [DetailMaxHeight] int
);
CREATE TABLE [Reportes_Campos] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [IdReporte] int,
  [IdCampoTipo] int,
  [FieldName] nvarchar COLLATE NOCASE,
  [FieldLeft] real,
  [FieldTop] real,
  [FieldWidth] real,
  [FieldHeight] real,
  [FontName] nvarchar COLLATE NOCASE,
  [FontSize] int,
  [FontBold] bit,
  [TextAlignment] nvarchar COLLATE NOCASE,
  [DefaultText] nvarchar COLLATE NOCASE,
  [Format] nvarchar COLLATE NOCASE,
  [EntityName] nvarchar COLLATE NOCASE,
  [WordWrap] bit,
  [FontColor] nvarchar COLLATE NOCASE,
  [IdCampoGrupo] int,
  [BackColor] nvarchar COLLATE NOCASE
);
CREATE TABLE [Reportes_Campos_Grupos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Reportes_Campos_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Reportes_Hojas] (
  [Id] int NOT NULL PRIMARY KEY,
  [Name] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Menu_Usuarios_Eventos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidUsuario] uniqueidentifier COLLATE NOCASE,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Evento] nvarchar COLLATE NOCASE,
  [ImagenBoton] nvarchar COLLATE NOCASE,
  [AutoExec] bit
);
CREATE TABLE [Bancos_Movimientos_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [IdSubDiarioTipo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [DescripcionBreve] nvarchar COLLATE NOCASE,
  [GuidBcoMovTipoInverso] uniqueidentifier COLLATE NOCASE,
  [OperacionBancoMovimientoTipo] int,
  [PresentaMov] bit,
  [EmiteReporteCarga] bit,
  [NumeraCompAutom] bit,
  [RelacionaConCaja] bit,
  [EsCanjeDeCheque] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Bancos_Movimientos_Tipos_Secuencia] AFTER INSERT ON [Bancos_Movimientos_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Bancos_Movimientos_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Bancos_Movimientos_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cajas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Activo] bit,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Cajas_Ingresos_Egresos_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Cajas_Ingresos_Egresos_Tipos_Secuencia] AFTER INSERT ON [Cajas_Ingresos_Egresos_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cajas_Ingresos_Egresos_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cajas_Ingresos_Egresos_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Valores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidRecibo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobValorTipo] uniqueidentifier COLLATE NOCASE,
  [Numero] nvarchar COLLATE NOCASE,
  [Cuotas] int,
  [Fecha] datetime,
  [Importe] real,
  [ImporteAUtilizarDeu] real,
  [ImporteAUtilizarProv] real,
  [BaseImponibleCalculoReten] real,
  [GuidSucursalEgreso] uniqueidentifier COLLATE NOCASE,
  [GuidEntidadCliente] uniqueidentifier COLLATE NOCASE,
  [GuidEntidadProveedor] uniqueidentifier COLLATE NOCASE,
  [FechaEgreso] datetime,
  [FechaCobro] datetime,
  [GuidComprobCptoTipoEgreso] uniqueidentifier COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [GuidEntidadBanco] uniqueidentifier COLLATE NOCASE,
  [SucursalBanco] nvarchar COLLATE NOCASE,
  [NumeroCuenta] nvarchar COLLATE NOCASE,
  [FechaADepositar] datetime,
  [FechaDeposito] datetime,
  [GuidEntidadBancoDeposito] uniqueidentifier COLLATE NOCASE,
  [NumeroCuentaDeposito] nvarchar COLLATE NOCASE,
  [NroBoletaDeposito] nvarchar COLLATE NOCASE,
  [NombreEndoso] nvarchar COLLATE NOCASE,
  [Librador] nvarchar COLLATE NOCASE,
  [Clearing] int,
  [CodPostalValor] nvarchar COLLATE NOCASE,
  [NoALaOrden] bit,
  [PropioDelCliente] bit,
  [GuidValorChequeEstado] uniqueidentifier COLLATE NOCASE,
  [ImporteRetencionTarjeta] real,
  [CantidadCuotasTarjeta] int,
  [CodigoAutorizacionTarjeta] nvarchar COLLATE NOCASE,
  [CodigoComercioTarjeta] nvarchar COLLATE NOCASE,
  [NroResumenTarjeta] int,
  [FecPresentacionTarjeta] datetime,
  [GuidOrdenPago] uniqueidentifier COLLATE NOCASE,
  [GuidRetencion] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCptoTipoIngreso] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidComprobanteDeudorNCDcto] uniqueidentifier COLLATE NOCASE,
  [RequiereAutorizacion] bit,
  [FechaAutorizado] datetime,
  [GuidUsuarioAutorizo] uniqueidentifier COLLATE NOCASE,
  [FechaRechazado] datetime,
  [GuidUsuarioRechazo] uniqueidentifier COLLATE NOCASE,
  [DiasMoraPago] int,
  [InteresesMoraPago] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Valores_Secuencia] AFTER INSERT ON [Comprobantes_Valores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Valores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Valores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Valores_Cheques_Estados] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [GuidValorConceptoTipo] uniqueidentifier COLLATE NOCASE,
  [GuidValorChequeEstadoSalidaInter] uniqueidentifier COLLATE NOCASE,
  [SignoOperacionChPropio] nvarchar COLLATE NOCASE,
  [SignoOperacionChTerc] nvarchar COLLATE NOCASE,
  [GuidBcoMovTipoChProSuma] uniqueidentifier COLLATE NOCASE,
  [GuidBcoMovTipoChTerSuma] uniqueidentifier COLLATE NOCASE,
  [GuidBcoMovTipoChProResta] uniqueidentifier COLLATE NOCASE,
  [GuidBcoMovTipoChTerResta] uniqueidentifier COLLATE NOCASE,
  [EstadoIntermedio] bit,
  [GrabaEgreso] bit,
  [SeTieneEnCtaLimCred] bit,
  [NoAdmManejoCheques] bit,
  [GeneraMovBanco] bit,
  [EstadoDeCantera] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Valores_Cheques_Estados_Secuencia] AFTER INSERT ON [Comprobantes_Valores_Cheques_Estados] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Valores_Cheques_Estados] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Valores_Cheques_Estados]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Valores_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [IdComprobValorTipo] int,
  [Codigo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [IdSubDiarioTipoIng] int,
  [IdSubDiarioTipoEgr] int,
  [RelacionaConCaja] bit,
  [GuidBancoMovimientoTipoDebe] uniqueidentifier COLLATE NOCASE,
  [GuidBancoMovimientoTipoHaber] uniqueidentifier COLLATE NOCASE,
  [DesimputacionDeuBorraValor] bit,
  [DesimputacionProvBorraValor] bit,
  [MuestraEnOP_Cob] int,
  [GuidNumerador] uniqueidentifier COLLATE NOCASE,
  [SignoOperacion] int,
  [CodigoJurisdiccionIIBB] nvarchar COLLATE NOCASE,
  [TituloReporteRetencion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Valores_Tipos_Secuencia] AFTER INSERT ON [Comprobantes_Valores_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Valores_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Valores_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Valores_Tipos_Agrupa] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Contable_SubDiarios_Tipos] (
  [Id] int NOT NULL PRIMARY KEY
);
CREATE TABLE [Items_Stocks_Audit_Conceptos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Manual] bit
);
CREATE TABLE [Parametros] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Clave] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [ValorDefault] nvarchar COLLATE NOCASE,
  [Grupo] nvarchar COLLATE NOCASE,
  [PermiteModificar] bit,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Precios_Listas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnvio] datetime,
  [HoraDesde] datetime,
  [HoraHasta] datetime,
  [GuidPrecioListaComision] uniqueidentifier COLLATE NOCASE,
  [GuidPrecioListaRelacion] uniqueidentifier COLLATE NOCASE,
  [PorcentajeRelacion] real,
  [PorcentajeDefault] real
);
CREATE TRIGGER [Precios_Listas_Secuencia] AFTER INSERT ON [Precios_Listas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Precios_Listas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Precios_Listas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Precios_Listas_Detalle] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidPreciosLista] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [Porcentaje] real,
  [PrecioVta] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnvio] datetime
);
CREATE TRIGGER [Precios_Listas_Detalle_Secuencia] AFTER INSERT ON [Precios_Listas_Detalle] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Precios_Listas_Detalle] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Precios_Listas_Detalle]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Comprobantes_Deudores_Logs_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Ofertas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Vencimiento] datetime,
  [CambioPrecio] bit,
  [EsCombo] bit,
  [ImageFile] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Importe] real
);
CREATE TRIGGER [Ofertas_Secuencia] AFTER INSERT ON [Ofertas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Ofertas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Ofertas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Stocks] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidDeposito] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [NumeroPartida] nvarchar COLLATE NOCASE,
  [FechaVtoPartida] datetime,
  [Ubicacion] nvarchar COLLATE NOCASE,
  [CostoPartida] real,
  [StockActual] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime,
  [Orden] int
);
CREATE TRIGGER [Items_Stocks_Secuencia] AFTER INSERT ON [Items_Stocks] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Stocks] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Stocks]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Stocks_Audit] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [IdConcepto] int,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [GuidDeposito] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [NumeroPartida] nvarchar COLLATE NOCASE,
  [FechaVtoPartida] datetime,
  [Ajuste] real,
  [Observaciones] nvarchar COLLATE NOCASE,
  [Ubicacion] nvarchar COLLATE NOCASE,
  [StockActual] real,
  [PrecioCostoPartida] real,
  [IdSubDiarioTipo] int,
  [GuidComprobCptoTipo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidComprobanteDetalle] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Items_Stocks_Audit_Secuencia] AFTER INSERT ON [Items_Stocks_Audit] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Stocks_Audit] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Stocks_Audit]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores_Logs] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [Mensaje] nvarchar COLLATE NOCASE,
  [IdTipo] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Deudores_Logs_Secuencia] AFTER INSERT ON [Comprobantes_Deudores_Logs] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Deudores_Logs] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Deudores_Logs]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Codigos_Barras] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [CodigoBarra] nvarchar COLLATE NOCASE,
  [Principal] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Items_Codigos_Barras_Secuencia] AFTER INSERT ON [Items_Codigos_Barras] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Codigos_Barras] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Codigos_Barras]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Seguridad_Acciones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Activo] bit,
  [FechaModif] datetime,
  [Secuencia] int
);
CREATE TRIGGER [Seguridad_Acciones_Secuencia] AFTER INSERT ON [Seguridad_Acciones] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Seguridad_Acciones] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Seguridad_Acciones]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Seguridad_Roles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Activo] bit,
  [FechaModif] datetime,
  [Secuencia] int,
  [IdEmpresa] int,
  [GuidRol] uniqueidentifier COLLATE NOCASE,
  [DefaultHomePage] nvarchar COLLATE NOCASE
);
CREATE TRIGGER [Seguridad_Roles_Secuencia] AFTER INSERT ON [Seguridad_Roles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Seguridad_Roles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Seguridad_Roles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Seguridad_Roles_Acciones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
  [GuidRol] uniqueidentifier COLLATE NOCASE,
  [GuidAccion] uniqueidentifier COLLATE NOCASE,
  [Activo] bit DEFAULT 1,
  [FechaModif] datetime DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE [Seguridad_Roles_Menu_Items] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidRol] uniqueidentifier COLLATE NOCASE,
  [GuidMenuItem] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Seguridad_Usuarios_Roles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
  [GuidUsuario] uniqueidentifier COLLATE NOCASE,
  [GuidRol] uniqueidentifier COLLATE NOCASE,
  [Activo] bit DEFAULT 1,
  [FechaModif] datetime DEFAULT (datetime('now', 'localtime')),
  [Secuencia] int,
  [FechaEnvio] datetime
);
CREATE TRIGGER [Seguridad_Usuarios_Roles_Secuencia] AFTER INSERT ON [Seguridad_Usuarios_Roles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Seguridad_Usuarios_Roles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Seguridad_Usuarios_Roles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Empleados] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [Apellido] nvarchar COLLATE NOCASE,
  [Nombres] nvarchar COLLATE NOCASE,
  [NroDocumento] nvarchar COLLATE NOCASE,
  [NroImpositivo] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [FechaIngreso] datetime,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [GuidHorario] uniqueidentifier COLLATE NOCASE,
  [GuidoSector] uniqueidentifier COLLATE NOCASE,
  [GuidUsuario] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int,
  [FechaEnviado] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [EmailPassword] nvarchar COLLATE NOCASE
);
CREATE TRIGGER [Entidades_Empleados_Secuencia] AFTER INSERT ON [Entidades_Empleados] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Entidades_Empleados] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Entidades_Empleados]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Empleados_Sectores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Sucursales_Usuarios] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidUsuario] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Entidades_Empleados_Francos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [FechaDesde] datetime,
  [FechaHasta] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Vistas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [Nombre] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vistas_Secuencia] AFTER INSERT ON [Vistas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Botones] (
  [Id] int NOT NULL PRIMARY KEY,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Imagen] nvarchar COLLATE NOCASE,
  [Evento] nvarchar COLLATE NOCASE
);
CREATE TABLE [Vistas_Campos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidVista] uniqueidentifier COLLATE NOCASE,
  [IdTipo] int,
  [Nombre] nvarchar COLLATE NOCASE,
  [DisplayMember] nvarchar COLLATE NOCASE,
  [Evento] nvarchar COLLATE NOCASE,
  [Multiple] bit,
  [Fisico] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [InnerJoin] bit,
  [TableJoin] nvarchar COLLATE NOCASE,
  [FieldJoin] nvarchar COLLATE NOCASE,
  [FieldJoinFK] nvarchar COLLATE NOCASE,
  [FieldToShowFK] nvarchar COLLATE NOCASE
);
CREATE TRIGGER [Vistas_Campos_Secuencia] AFTER INSERT ON [Vistas_Campos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Campos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Campos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Campos_Forms] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidForm] uniqueidentifier COLLATE NOCASE,
  [GuidVistaCampo] uniqueidentifier COLLATE NOCASE,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Visible] bit,
  [Mandatorio] bit,
  [Clave] bit,
  [Columna] int,
  [Orden] int,
  [Ancho] int,
  [GuidSolapa] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [Format] nvarchar COLLATE NOCASE,
  [ToolTip] nvarchar COLLATE NOCASE,
  [IsEnabled] bit
);
CREATE TRIGGER [Vistas_Campos_Forms_Secuencia] AFTER INSERT ON [Vistas_Campos_Forms] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Campos_Forms] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Campos_Forms]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Campos_Forms_Solapas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidForm] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vistas_Campos_Forms_Solapas_Secuencia] AFTER INSERT ON [Vistas_Campos_Forms_Solapas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Campos_Forms_Solapas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Campos_Forms_Solapas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Campos_Grillas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidGrilla] uniqueidentifier COLLATE NOCASE,
  [GuidVistaCampo] uniqueidentifier COLLATE NOCASE,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Visible] bit,
  [Orden] int,
  [AnchoCol] int,
  [Filtra] bit,
  [AnchoFil] int,
  [SoloLectura] bit,
  [FilDesdeHasta] bit,
  [Agrupa] bit,
  [Cuenta] bit,
  [Suma] bit,
  [Promedia] bit,
  [Max] bit,
  [Min] bit,
  [ValorDefault] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [Ordena] bit,
  [OrdenaTipo] int
);
CREATE TRIGGER [Vistas_Campos_Grillas_Secuencia] AFTER INSERT ON [Vistas_Campos_Grillas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Campos_Grillas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Campos_Grillas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Campos_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Vistas_Forms] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [GuidVista] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Ancho] int,
  [Alto] int,
  [GuidMenuItem] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [MuestraSolapaVarios] bit
);
CREATE TRIGGER [Vistas_Forms_Secuencia] AFTER INSERT ON [Vistas_Forms] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Forms] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Forms]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Forms_Botones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidForm] uniqueidentifier COLLATE NOCASE,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Imagen] nvarchar COLLATE NOCASE,
  [Evento] nvarchar COLLATE NOCASE,
  [Orden] int
);
CREATE TABLE [Vistas_Grillas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [GuidVista] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Ancho] int,
  [Alto] int,
  [GuidMenuItem] uniqueidentifier COLLATE NOCASE,
  [GuidForm] uniqueidentifier COLLATE NOCASE,
  [AutoEjecutar] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [FieldFilter] nvarchar COLLATE NOCASE,
  [MuestraGoogleMaps] bit
);
CREATE TRIGGER [Vistas_Grillas_Secuencia] AFTER INSERT ON [Vistas_Grillas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Grillas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Grillas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Grillas_Botones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidVistaGrilla] uniqueidentifier COLLATE NOCASE,
  [IdBoton] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vistas_Grillas_Botones_Secuencia] AFTER INSERT ON [Vistas_Grillas_Botones] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Grillas_Botones] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Grillas_Botones]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Campos_Contenido] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidVistaCampo] uniqueidentifier COLLATE NOCASE,
  [GuidReferencia] uniqueidentifier COLLATE NOCASE,
  [Valor] nvarchar COLLATE NOCASE,
  [Observacion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vistas_Campos_Contenido_Secuencia] AFTER INSERT ON [Vistas_Campos_Contenido] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Campos_Contenido] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Campos_Contenido]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Tablas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [Fisica] bit
);
CREATE TRIGGER [Vistas_Tablas_Secuencia] AFTER INSERT ON [Vistas_Tablas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Tablas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Tablas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Tablas_Campos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidVistaTabla] uniqueidentifier COLLATE NOCASE,
  [IdTipo] int,
  [Nombre] nvarchar COLLATE NOCASE,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Orden] int,
  [GuidVistaTablaRef] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [Ancho] int,
  [Mandatorio] bit
);
CREATE TRIGGER [Vistas_Tablas_Campos_Secuencia] AFTER INSERT ON [Vistas_Tablas_Campos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Tablas_Campos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Tablas_Campos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Tablas_Campos_Contenido] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidVistaTablaCampo] uniqueidentifier COLLATE NOCASE,
  [Valor] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int,
  [GuidRow] uniqueidentifier COLLATE NOCASE,
  [GuidReferencia] uniqueidentifier COLLATE NOCASE,
  [GuidVistaTabla] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Vistas_Tablas_Campos_Contenido_Secuencia] AFTER INSERT ON [Vistas_Tablas_Campos_Contenido] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Tablas_Campos_Contenido] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Tablas_Campos_Contenido]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Vistas_Tablas_Contenido] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidVistaTabla] uniqueidentifier COLLATE NOCASE,
  [Valor] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Vistas_Tablas_Contenido_Secuencia] AFTER INSERT ON [Vistas_Tablas_Contenido] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Vistas_Tablas_Contenido] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Vistas_Tablas_Contenido]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Numeradores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Clave] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Valor] int,
  [Incremento] int,
  [Minimo] int,
  [Maximo] int,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Numeradores_Secuencia] AFTER INSERT ON [Numeradores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Numeradores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Numeradores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Codigos_Postales] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [IdLocalidad] int,
  [Secuencia] int
);
CREATE TRIGGER [Codigos_Postales_Secuencia] AFTER INSERT ON [Codigos_Postales] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Codigos_Postales] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Codigos_Postales]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cajas_Ingresos_Egresos_Conceptos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Frecuente] bit,
  [GuidTipo] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Cajas_Ingresos_Egresos_Conceptos_Secuencia] AFTER INSERT ON [Cajas_Ingresos_Egresos_Conceptos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cajas_Ingresos_Egresos_Conceptos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cajas_Ingresos_Egresos_Conceptos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cajas_Arqueos_Monedas_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Valor] real,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Orden] int
);
CREATE TABLE [Comprobantes_Cierres_Agrupa] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [GrupoColumna] int,
  [IdSudDiario] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Cierres_Agrupa_Secuencia] AFTER INSERT ON [Comprobantes_Cierres_Agrupa] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Cierres_Agrupa] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Cierres_Agrupa]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Cierres_Detalle] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidComprobCierreAgrupa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [AplicaRenglon] bit,
  [IdIvaAgrupador] int,
  [PorcentajeAAplicar] real,
  [GuidComprobCierreDetAplica] uniqueidentifier COLLATE NOCASE,
  [AplicaTotal] bit,
  [GrabaCierreFactura] bit,
  [PresentaCierreFactura] bit,
  [OrdenCierreFactura] int,
  [IdSubDiarioTipo] nvarchar COLLATE NOCASE,
  [DescColLibroIva] nvarchar COLLATE NOCASE,
  [EnQueColumnaSuma] int,
  [GrupoColumna] int,
  [IdentificadorBajada] int,
  [UnCierreXTotalFac] bit,
  [IdSegunAfip] nvarchar COLLATE NOCASE,
  [IdIvaAgrupadorAplica] int,
  [IdIvaRefValorExterno] int,
  [CodigoJurisdiccionIIBB] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Cierres_Detalle_Secuencia] AFTER INSERT ON [Comprobantes_Cierres_Detalle] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Cierres_Detalle] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Cierres_Detalle]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Condiciones_Pagos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [IdSubDiarioTipo] int,
  [CantidadCuotas] int,
  [DiasPrimerVencimiento] int,
  [APartirDiaSemana] int,
  [DiasVencimiento] int,
  [DiaDelMesVence] int,
  [VaAResumen] bit,
  [PorcAdicional] real,
  [GuidValorTipo] uniqueidentifier COLLATE NOCASE,
  [DiasEntregaCheque] int,
  [DiasCalculoFlujoDeCaja] int,
  [ActivaPagoDirecto] bit,
  [GuidCoefPagoCuotas] uniqueidentifier COLLATE NOCASE,
  [DiasDeGraciaCondicionAlVtoPorBloqueo] int,
  [ContraEntrega] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Condiciones_Pagos_Secuencia] AFTER INSERT ON [Comprobantes_Condiciones_Pagos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Condiciones_Pagos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Condiciones_Pagos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Fact_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [GuidComprobCierreAgrup] uniqueidentifier COLLATE NOCASE,
  [Letra] nvarchar COLLATE NOCASE,
  [PuntoVenta] nvarchar COLLATE NOCASE,
  [GuidNumerador] uniqueidentifier COLLATE NOCASE,
  [Discrimina] bit,
  [ImpuestosRenglon] bit,
  [ACtaCte] bit,
  [AnulaDescIVA] bit,
  [Controlador] bit,
  [CantRenglones] int,
  [CantCopias] int,
  [Reporte] nvarchar COLLATE NOCASE,
  [GuidComprobFactTipo2Inf] uniqueidentifier COLLATE NOCASE,
  [CantCopias2Inf] int,
  [Reporte2Inf] nvarchar COLLATE NOCASE,
  [MarcaFacTipoIVA] bit,
  [IdTipoOrden] int,
  [MensajeEnFactura] nvarchar COLLATE NOCASE,
  [GuidComprobanteTipo] uniqueidentifier COLLATE NOCASE,
  [GuidMoneda] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [DescFiscal] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Fact_Tipos_Secuencia] AFTER INSERT ON [Comprobantes_Fact_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Fact_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Fact_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [IdSudDiarioTipo] int,
  [IdComprobTipoAgrupa] int,
  [DescBreveTipoComp] nvarchar COLLATE NOCASE,
  [SignoOperacion] int,
  [TipoComprobFacturable] bit,
  [CcACtaCorriente] bit,
  [EsPresupuesto] bit,
  [DescripcionBreve] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Tipos_Secuencia] AFTER INSERT ON [Comprobantes_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Tipos_Agrupa] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Monedas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [SignoMonetario] nvarchar COLLATE NOCASE,
  [Cotizacion] real,
  [CotizacionCosto] real,
  [CoeficienteRelacion] real,
  [CoeficienteRelCosto] real,
  [CodigoAfip] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Monedas_Secuencia] AFTER INSERT ON [Monedas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Monedas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Monedas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores_Cierres] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreAgrupa] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreDetalle] uniqueidentifier COLLATE NOCASE,
  [IdIvaAgrupador] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Importe] real,
  [CierreImpreso] bit,
  [OrdenCierreImpreso] int,
  [BaseImponible] real,
  [Alicuota] real,
  [ImporteSinDcto] real,
  [IdIvaRefValorExterno] int,
  [ImporteNCDcto] real,
  [CoeficienteCalculoBaseInponible] real,
  [PorcNoReten] real,
  [FecVtoAplicDcto] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Deudores_Cierres_Secuencia] AFTER INSERT ON [Comprobantes_Deudores_Cierres] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Deudores_Cierres] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Deudores_Cierres]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Conceptos_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [IdSubDiarioTipo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [EsVenta] bit,
  [SignoModStock] int,
  [FacturaObligada] bit,
  [IgualaCosto] bit,
  [InformeProveedor] bit,
  [EsTransfer] bit,
  [GrupoSaldo] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [CobroAutomatico] bit,
  [NoAdmitidoEnManejoCheques] bit,
  [ValoresALiquidar] bit,
  [EsCanjeDeCheque] bit,
  [GuidBanco] uniqueidentifier COLLATE NOCASE,
  [GuidComprobanteTipo] uniqueidentifier COLLATE NOCASE,
  [IdStockAuditConcepto] int,
  [ImprimeNotaPedido] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Conceptos_Tipos_Secuencia] AFTER INSERT ON [Comprobantes_Conceptos_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Conceptos_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Conceptos_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidEntidadCliente] uniqueidentifier COLLATE NOCASE,
  [NroComprobante] nvarchar COLLATE NOCASE,
  [NroRemito] nvarchar COLLATE NOCASE,
  [FechaComprob] datetime,
  [FechaContabiliza] datetime,
  [FechaEntrega] datetime,
  [GuidNumerador] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreAgrup] uniqueidentifier COLLATE NOCASE,
  [GuidComprobFactTipo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCondPago] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCptoTipo] uniqueidentifier COLLATE NOCASE,
  [Retira] bit,
  [NroImpos] nvarchar COLLATE NOCASE,
  [CAE] nvarchar COLLATE NOCASE,
  [BarrasCAE] nvarchar COLLATE NOCASE,
  [IdCAE] int,
  [FechaVtoCAE] datetime,
  [IdEstado] int,
  [Costo] real,
  [Subtotal] real,
  [Total] real,
  [PorcAjuste] real,
  [MensajePedido] nvarchar COLLATE NOCASE,
  [MensajeFactura] nvarchar COLLATE NOCASE,
  [ImporteAPagar] real,
  [FechaVtoPago] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Operacion] int,
  [Secuencia] int,
  [IdContribuyente] nvarchar COLLATE NOCASE,
  [SignoOperacion] int,
  [GuidMesa] uniqueidentifier COLLATE NOCASE,
  [GuidEncuesta] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [IdExpedicionEstado] int,
  [CantidadPersonas] int,
  [NroPedido] int,
  [PagoEfectivo] bit,
  [IdValorTipoAgrupa] int,
  [Propina] real,
  [ImporteMaxFactura] real,
  [GuidPrecioLista] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Comprobantes_Deudores_Secuencia] AFTER INSERT ON [Comprobantes_Deudores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Deudores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Deudores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidDeposito] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [NumeroPartida] nvarchar COLLATE NOCASE,
  [Costo] real,
  [Precio] real,
  [Cantidad] real,
  [Faltas] real,
  [PorcAjuste] real,
  [GuidOferta] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [IdIva] int,
  [ImporteIVA] real,
  [GuidEmpleado1] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado2] uniqueidentifier COLLATE NOCASE,
  [EsPostre] bit,
  [TerminalName] nvarchar COLLATE NOCASE,
  [PrinterName] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [FechaAPreparar] datetime,
  [FechaPreparado] datetime,
  [FechaEnvio] datetime,
  [PrecioAComisionar] real
);
CREATE TRIGGER [Comprobantes_Deudores_Detalles_Secuencia] AFTER INSERT ON [Comprobantes_Deudores_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Deudores_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Deudores_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Clientes_Discrim] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEntidadCliente] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreAgrupa] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreDetalle] uniqueidentifier COLLATE NOCASE,
  [PorcentajeAAplicar] real,
  [ImporteAplicaDesde] real,
  [ImporteAplicaHasta] real,
  [Secuencia] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [FechaEnvio] datetime,
  [CodPadron] nvarchar COLLATE NOCASE,
  [NoActualiza] bit,
  [CoeficienteCalculoBaseInponible] real,
  [PorcNoReten] real,
  [FecVtoAplicDcto] datetime
);
CREATE TRIGGER [Entidades_Clientes_Discrim_Secuencia] AFTER INSERT ON [Entidades_Clientes_Discrim] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Entidades_Clientes_Discrim] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Entidades_Clientes_Discrim]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Recibos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidEntidadCliente] uniqueidentifier COLLATE NOCASE,
  [NroRecibo] int,
  [Fecha] datetime,
  [FechaContabiliza] datetime,
  [Importe] real,
  [GuidMoneda] uniqueidentifier COLLATE NOCASE,
  [Cotizacion] real,
  [CoeficienteDeRelacion] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Recibos_Secuencia] AFTER INSERT ON [Comprobantes_Recibos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Recibos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Recibos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Recibos_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidRecibo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidComprobNC] uniqueidentifier COLLATE NOCASE,
  [GuidValor] uniqueidentifier COLLATE NOCASE,
  [Importe] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Recibos_Detalles_Secuencia] AFTER INSERT ON [Comprobantes_Recibos_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Recibos_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Recibos_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Composiciones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidItemReceta] uniqueidentifier COLLATE NOCASE,
  [GuidItemComposicion] uniqueidentifier COLLATE NOCASE,
  [Cantidad] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Items_Composiciones_Secuencia] AFTER INSERT ON [Items_Composiciones] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Composiciones] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Composiciones]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cajas_Arqueos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidCaja] uniqueidentifier COLLATE NOCASE,
  [Fecha] datetime,
  [GuidResponsable] uniqueidentifier COLLATE NOCASE,
  [GuidSupervisor] uniqueidentifier COLLATE NOCASE,
  [Total] real,
  [Diferencia] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Cajas_Arqueos_Secuencia] AFTER INSERT ON [Cajas_Arqueos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cajas_Arqueos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cajas_Arqueos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cajas_Arqueos_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidCajaArqueo] uniqueidentifier COLLATE NOCASE,
  [GuidCajaMonedaTipo] uniqueidentifier COLLATE NOCASE,
  [Cantidad] int,
  [Total] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Cajas_Arqueos_Detalles_Secuencia] AFTER INSERT ON [Cajas_Arqueos_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cajas_Arqueos_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cajas_Arqueos_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Empleados_Reservas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidCliente] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [GuidCategoria] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [FechaDesde] datetime,
  [FechaHasta] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [IdEstado] int,
  [GuidItem] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Entidades_Empleados_Categorias] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidCategoria] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [PorcComision] real,
  [TiempoAtencion] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Encuestas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidCliente] uniqueidentifier COLLATE NOCASE,
  [GuidMesa] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [Oservaciones] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Encuestas_Secuencia] AFTER INSERT ON [Encuestas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Encuestas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Encuestas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Encuestas_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEncuesta] uniqueidentifier COLLATE NOCASE,
  [GuidEncuestaItem] uniqueidentifier COLLATE NOCASE,
  [IdSatisfaccion] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Encuestas_Detalles_Secuencia] AFTER INSERT ON [Encuestas_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Encuestas_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Encuestas_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Encuestas_Items] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Orden] int,
  [Decripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Encuestas_Items_Secuencia] AFTER INSERT ON [Encuestas_Items] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Encuestas_Items] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Encuestas_Items]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Encuestas_Satisfaccion] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Encuestas_Satisfaccion_Secuencia] AFTER INSERT ON [Encuestas_Satisfaccion] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Encuestas_Satisfaccion] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Encuestas_Satisfaccion]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Mesas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSector] uniqueidentifier COLLATE NOCASE,
  [Numero] int,
  [Etiqueta] nvarchar COLLATE NOCASE,
  [Alto] int,
  [Ancho] int,
  [MargenSuperior] int,
  [MargenIzquierdo] int,
  [CantPersonas] int,
  [Reacomodable] bit,
  [IdEstado] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [EsMesa] bit,
  [Color] nvarchar COLLATE NOCASE,
  [FechaEnviado] datetime
);
CREATE TRIGGER [Mesas_Secuencia] AFTER INSERT ON [Mesas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Mesas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Mesas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Mesas_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Mesas_Estados_Secuencia] AFTER INSERT ON [Mesas_Estados] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Mesas_Estados] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Mesas_Estados]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Mesas_Sectores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Exterior] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Mesas_Sectores_Secuencia] AFTER INSERT ON [Mesas_Sectores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Mesas_Sectores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Mesas_Sectores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Direcciones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Calle] nvarchar COLLATE NOCASE,
  [Numero] nvarchar COLLATE NOCASE,
  [CodPostal] nvarchar COLLATE NOCASE,
  [IdLocalidad] int,
  [IdProvincia] int,
  [EntreCalle1] nvarchar COLLATE NOCASE,
  [EntreCalle2] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Entidades_Clientes] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [Apellido] nvarchar COLLATE NOCASE,
  [Nombres] nvarchar COLLATE NOCASE,
  [NombreFantasia] nvarchar COLLATE NOCASE,
  [NroDocumento] nvarchar COLLATE NOCASE,
  [NroImpositivo] nvarchar COLLATE NOCASE,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [GuidUsuario] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Reservas_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Mesas_Reservas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidCliente] uniqueidentifier COLLATE NOCASE,
  [CantidadPersonas] int,
  [GuidMesa] uniqueidentifier COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [FechaDesde] datetime,
  [FechaHasta] datetime,
  [IdEstado] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [EntidadCliente] nvarchar COLLATE NOCASE,
  [Mesa] nvarchar COLLATE NOCASE
);
CREATE TABLE [Comprobantes_Pedidos_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Comprobantes_Pedidos_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [ImagenLogo] nvarchar COLLATE NOCASE
);
CREATE TABLE [Entidades_Empleados_Comisiones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [GuidCategoria] uniqueidentifier COLLATE NOCASE,
  [GuidComprobDetalle] uniqueidentifier COLLATE NOCASE,
  [PorcComision] real,
  [Importe] real,
  [TiempoAtencion] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [GuidItem] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Entidades_Empleados_Comisiones_Secuencia] AFTER INSERT ON [Entidades_Empleados_Comisiones] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Entidades_Empleados_Comisiones] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Entidades_Empleados_Comisiones]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Valores_Tipos_Cuotas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidValorTipo] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Comprobantes_Deudores_Expedicion_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Cajas_Ingresos_Egresos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidCaja] uniqueidentifier COLLATE NOCASE,
  [GuidTipo] uniqueidentifier COLLATE NOCASE,
  [GuidConcepto] uniqueidentifier COLLATE NOCASE,
  [Fecha] datetime,
  [Numero] int,
  [Ingreso] real,
  [Egreso] real,
  [Efectivo] bit,
  [SaldoEfectivo] real,
  [SaldoGeneral] real,
  [Observaciones] nvarchar COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [GuidCliente] uniqueidentifier COLLATE NOCASE,
  [GuidProveedor] uniqueidentifier COLLATE NOCASE,
  [GuidBancoMovimiento] uniqueidentifier COLLATE NOCASE,
  [GuidValor] uniqueidentifier COLLATE NOCASE,
  [Validado] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Cajas_Ingresos_Egresos_Secuencia] AFTER INSERT ON [Cajas_Ingresos_Egresos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cajas_Ingresos_Egresos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cajas_Ingresos_Egresos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Sync_Scripts_Historial] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Nombre] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [IdUltScript] int
);
CREATE TABLE [Items_Codigos_Balanzas] (
  [DigitoId] int NOT NULL PRIMARY KEY,
  [InicioCodigo] int,
  [LargoCodigo] int,
  [DivisorCodigo] int,
  [InicioCantidad] int,
  [LargoCantidad] int,
  [DivisorCantidad] int,
  [InicioImporte] int,
  [LargoImporte] int,
  [DivisorImporte] int,
  [Observacion] nvarchar COLLATE NOCASE,
  [Secuencia] int,
  [FechaEnvio] datetime
);
CREATE TRIGGER [Items_Codigos_Balanzas_Secuencia] AFTER INSERT ON [Items_Codigos_Balanzas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Codigos_Balanzas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Codigos_Balanzas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Preferencias] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Items_Preferencias_Secuencia] AFTER INSERT ON [Items_Preferencias] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Preferencias] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Preferencias]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Combos_Grupos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Opcional] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Orden] int
);
CREATE TRIGGER [Items_Combos_Grupos_Secuencia] AFTER INSERT ON [Items_Combos_Grupos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Combos_Grupos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Combos_Grupos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Items_Combos_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidItemCombo] uniqueidentifier COLLATE NOCASE,
  [GuidItemDetalle] uniqueidentifier COLLATE NOCASE,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [GuidGrupo] uniqueidentifier COLLATE NOCASE,
  [Cantidad] real,
  [Precio] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Items_Combos_Detalles_Secuencia] AFTER INSERT ON [Items_Combos_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Combos_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Combos_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Notificaciones_Cuentas] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [SmtpServerName] nvarchar COLLATE NOCASE,
  [SmtpServerPort] int,
  [EmailAddress] nvarchar COLLATE NOCASE,
  [EmailDisplayName] nvarchar COLLATE NOCASE,
  [EmailPassword] nvarchar COLLATE NOCASE,
  [EnableSsl] bit,
  [EmailsCC] nvarchar COLLATE NOCASE,
  [GuidTemplateDefault] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Notificaciones_Emails] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Clave] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [EmailAdress] nvarchar COLLATE NOCASE,
  [FechaEnvio] datetime,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [GuidEntidadClienteTipo] uniqueidentifier COLLATE NOCASE
);
CREATE TABLE [Notificaciones_Templates] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Nombre] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Subject] nvarchar COLLATE NOCASE,
  [Body] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [Sistema] bit
);
CREATE TRIGGER [Notificaciones_Templates_Secuencia] AFTER INSERT ON [Notificaciones_Templates] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Notificaciones_Templates] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Notificaciones_Templates]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Cierres_Turnos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [FechaInicio] datetime,
  [FechaFin] datetime,
  [FechaAlta] datetime,
  [TotalVentas] real,
  [TotalVentasEfectivo] real,
  [TotalVentasOtrosMedios] real,
  [TotalVentasAnuladas] real,
  [TotalCubiertos] int,
  [TotalMesas] int,
  [TotalPedidos] int,
  [TotalIngresos] real,
  [TotalEgresos] real,
  [TotalCaja] real,
  [SaldoCaja] real,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE
);
CREATE TRIGGER [Cierres_Turnos_Secuencia] AFTER INSERT ON [Cierres_Turnos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Cierres_Turnos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Cierres_Turnos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Sync_Tablas] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Nombre] nvarchar COLLATE NOCASE,
  [UltFechaModif] datetime,
  [UltFechaNotif] datetime,
  [MinAlertaNotif] int,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Sync_Tablas_Secuencia] AFTER INSERT ON [Sync_Tablas] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Sync_Tablas] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Sync_Tablas]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Pedidos_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobPedido] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [Cantidad] real,
  [Precio] real,
  [PorcRenglon] real,
  [GuidOferta] uniqueidentifier COLLATE NOCASE,
  [EsCombo] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Pedidos_Detalles_Secuencia] AFTER INSERT ON [Comprobantes_Pedidos_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Pedidos_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Pedidos_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Pedidos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidEntidadCliente] uniqueidentifier COLLATE NOCASE,
  [GuidMesa] uniqueidentifier COLLATE NOCASE,
  [GuidEmpleado] uniqueidentifier COLLATE NOCASE,
  [IdTipo] int,
  [IdEstado] int,
  [Retira] bit,
  [Total] real,
  [ImporteAbonar] real,
  [MensajePedido] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Operacion] int,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Pedidos_Secuencia] AFTER INSERT ON [Comprobantes_Pedidos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Pedidos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Pedidos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Empresas_Licency_Audit] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Fecha] datetime,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Attachment] nvarchar COLLATE NOCASE,
  [Secuencia] int,
  [TerminalName] nvarchar COLLATE NOCASE
);
CREATE TRIGGER [Empresas_Licency_Audit_Secuencia] AFTER INSERT ON [Empresas_Licency_Audit] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Empresas_Licency_Audit] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Empresas_Licency_Audit]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Proveedores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Codigo] int,
  [GuidDireccion] uniqueidentifier COLLATE NOCASE,
  [IdTipo] int,
  [GuidFabricante] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidPrecioLista] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCondPago] uniqueidentifier COLLATE NOCASE,
  [GuidComprobFactTipo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCptoTipo] uniqueidentifier COLLATE NOCASE,
  [GuidGastoTipoDecJuradaIva] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionGan] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionIB] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionSUSS] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Entidades_Proveedores_IIBB] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEntidadProveedor] uniqueidentifier COLLATE NOCASE,
  [GuidRetencion] uniqueidentifier COLLATE NOCASE,
  [CodPadron] nvarchar COLLATE NOCASE,
  [PorcentajeAAplicar] real,
  [PorcNoReten] real,
  [FecVtoAplicDcto] datetime,
  [NoActualiza] bit,
  [CoeficienteCalculoBaseInponible] real,
  [ImporteAplicaDesde] real,
  [ImporteAplicaHasta] real,
  [ImporteMinimo] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Entidades_Proveedores_IIBB_Secuencia] AFTER INSERT ON [Entidades_Proveedores_IIBB] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Entidades_Proveedores_IIBB] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Entidades_Proveedores_IIBB]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Entidades_Proveedores_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE,
  [CargaStock] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit
);
CREATE TABLE [Gastos_Tipos_Dec_Jurada_Iva] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] nvarchar COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [GeneraCreditoFiscal] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Gastos_Tipos_Dec_Jurada_Iva_Secuencia] AFTER INSERT ON [Gastos_Tipos_Dec_Jurada_Iva] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Gastos_Tipos_Dec_Jurada_Iva] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Gastos_Tipos_Dec_Jurada_Iva]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Retenciones] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [GuidValorTipo] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionTipo] uniqueidentifier COLLATE NOCASE,
  [CantCopias] int,
  [Regimen] int,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Retenciones_Secuencia] AFTER INSERT ON [Retenciones] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Retenciones] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Retenciones]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Retenciones_Detalle] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidRetencion] uniqueidentifier COLLATE NOCASE,
  [ImporteDesde] real,
  [ImporteHasta] real,
  [Porcentaje] real,
  [ImporteFijo] real,
  [ImporteMinimo] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Secuencia] int
);
CREATE TRIGGER [Retenciones_Detalle_Secuencia] AFTER INSERT ON [Retenciones_Detalle] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Retenciones_Detalle] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Retenciones_Detalle]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Retenciones_Tipos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [Codigo] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Retenciones_Tipos_Secuencia] AFTER INSERT ON [Retenciones_Tipos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Retenciones_Tipos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Retenciones_Tipos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Proveedores] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [IdSubDiarioTipo] int,
  [GuidEntidadProveedor] uniqueidentifier COLLATE NOCASE,
  [IdContribuyente] nvarchar COLLATE NOCASE,
  [GuidComprobanteTipo] uniqueidentifier COLLATE NOCASE,
  [NroComprobante] nvarchar COLLATE NOCASE,
  [NroRemito] nvarchar COLLATE NOCASE,
  [FecComprob] datetime,
  [FechaContabiliza] datetime,
  [GuidNumerador] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreAgrup] uniqueidentifier COLLATE NOCASE,
  [GuidComprobFactTipo] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCondPago] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCptoTipo] uniqueidentifier COLLATE NOCASE,
  [SignoOperacion] int,
  [Costo] real,
  [Subtotal] real,
  [Descuento] real,
  [Total] real,
  [TotalSinImpuestos] real,
  [GuidDeposito] uniqueidentifier COLLATE NOCASE,
  [GuidMoneda] uniqueidentifier COLLATE NOCASE,
  [Cotizacion] real,
  [CoeficienteDeRelacion] real,
  [Observaciones] nvarchar COLLATE NOCASE,
  [GuidRetencionGan] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionIB] uniqueidentifier COLLATE NOCASE,
  [GuidRetencionSUSS] uniqueidentifier COLLATE NOCASE,
  [GuidGastoTipoDecJuradaIva] uniqueidentifier COLLATE NOCASE,
  [FechaAnulado] datetime,
  [GuidUsuarioAnulado] uniqueidentifier COLLATE NOCASE,
  [Anulado] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnvio] datetime
);
CREATE TRIGGER [Comprobantes_Proveedores_Secuencia] AFTER INSERT ON [Comprobantes_Proveedores] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Proveedores] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Proveedores]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Proveedores_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Cantidad] real,
  [Faltas] real,
  [IdIva] int,
  [Costo] real,
  [CostoOtraMoneda] real,
  [GuidMoneda] uniqueidentifier COLLATE NOCASE,
  [Cotizacion] real,
  [CoeficienteDeRelacion] real,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [NumeroPartida] nvarchar COLLATE NOCASE,
  [FechaVtoPartida] datetime,
  [Descuento] real,
  [Observaciones] nvarchar COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [FechaEnvio] datetime,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Proveedores_Detalles_Secuencia] AFTER INSERT ON [Comprobantes_Proveedores_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Proveedores_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Proveedores_Detalles]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Proveedores_Cierres] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidComprobante] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreAgrupa] uniqueidentifier COLLATE NOCASE,
  [GuidComprobCierreDetalle] uniqueidentifier COLLATE NOCASE,
  [IdIvaAgrupador] int,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Importe] real,
  [CierreImpreso] bit,
  [OrdenCierreImpreso] int,
  [BaseImponible] real,
  [Alicuota] real,
  [ImporteSinDcto] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Comprobantes_Proveedores_Cierres_Secuencia] AFTER INSERT ON [Comprobantes_Proveedores_Cierres] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Proveedores_Cierres] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Proveedores_Cierres]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Remitos_Internos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [GuidSucursal] uniqueidentifier COLLATE NOCASE,
  [GuidDepositoOrigen] uniqueidentifier COLLATE NOCASE,
  [GuidDepositoDestino] uniqueidentifier COLLATE NOCASE,
  [Numero] int,
  [IdEstado] int,
  [IdEstadoPrev] int,
  [Activo] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnviado] datetime,
  [GuidUsuarioEnvio] uniqueidentifier COLLATE NOCASE,
  [FechaRecepcion] datetime,
  [GuidUsuarioReceptor] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime
);
CREATE TABLE [Remitos_Internos_Detalle] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidRemitoInterno] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [Cantidad] real,
  [PrecioCosto] real,
  [Ubicacion] nvarchar COLLATE NOCASE,
  [Observaciones] nvarchar COLLATE NOCASE,
  [CantidadRecibida] real,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [NumeroPartida] nvarchar COLLATE NOCASE,
  [FechaVtoPartida] datetime,
  [Activo] bit,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [FechaEnvio] datetime
);
CREATE TABLE [Remitos_Internos_Estados] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Items_Descuentos] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Descripcion] nvarchar COLLATE NOCASE,
  [Porcentaje] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnviado] datetime
);
CREATE TRIGGER [Items_Descuentos_Secuencia] AFTER INSERT ON [Items_Descuentos] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Items_Descuentos] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Items_Descuentos]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Empresas_Etiquetas] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Comprobantes_Deudores_Relacion] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [IdComprobRelacionTipo] int,
  [GuidComprobanteOrigen] uniqueidentifier COLLATE NOCASE,
  [GuidComprobanteGenerado] uniqueidentifier COLLATE NOCASE,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int,
  [FechaEnvio] datetime
);
CREATE TRIGGER [Comprobantes_Deudores_Relacion_Secuencia] AFTER INSERT ON [Comprobantes_Deudores_Relacion] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Comprobantes_Deudores_Relacion] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Comprobantes_Deudores_Relacion]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Comprobantes_Deudores_Relacion_Tipos] (
  [Id] int NOT NULL PRIMARY KEY,
  [Descripcion] nvarchar COLLATE NOCASE
);
CREATE TABLE [Horarios] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidEmpresa] uniqueidentifier COLLATE NOCASE,
  [Lu_I] datetime,
  [Lu_C] datetime,
  [Lu_R] datetime,
  [Lu_F] datetime,
  [Ma_I] datetime,
  [Ma_C] datetime,
  [Ma_R] datetime,
  [Ma_F] datetime,
  [Mi_I] datetime,
  [Mi_C] datetime,
  [Mi_R] datetime,
  [Mi_F] datetime,
  [Ju_I] datetime,
  [Ju_C] datetime,
  [Ju_R] datetime,
  [Ju_F] datetime,
  [Vi_I] datetime,
  [Vi_C] datetime,
  [Vi_R] datetime,
  [Vi_F] datetime,
  [Sa_I] datetime,
  [Sa_C] datetime,
  [Sa_R] datetime,
  [Sa_F] datetime,
  [Do_I] datetime,
  [Do_C] datetime,
  [Do_R] datetime,
  [Do_F] datetime,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Horarios_Secuencia] AFTER INSERT ON [Horarios] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Horarios] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Horarios]) WHERE rowid = NEW.rowid; END;
CREATE TABLE [Ofertas_Detalles] (
  [Guid] uniqueidentifier NOT NULL PRIMARY KEY COLLATE NOCASE,
  [GuidOferta] uniqueidentifier COLLATE NOCASE,
  [GuidItem] uniqueidentifier COLLATE NOCASE,
  [GuidStock] uniqueidentifier COLLATE NOCASE,
  [CantidadMinima] real,
  [PrecioVenta] real,
  [PorcOferta] real,
  [FechaAlta] datetime,
  [GuidUsuarioAlta] uniqueidentifier COLLATE NOCASE,
  [FechaBaja] datetime,
  [GuidUsuarioBaja] uniqueidentifier COLLATE NOCASE,
  [FechaModif] datetime,
  [GuidUsuarioModif] uniqueidentifier COLLATE NOCASE,
  [Activo] bit,
  [Secuencia] int
);
CREATE TRIGGER [Ofertas_Detalles_Secuencia] AFTER INSERT ON [Ofertas_Detalles] WHEN NEW.[Secuencia] IS NULL BEGIN UPDATE [Ofertas_Detalles] SET [Secuencia] = (SELECT IFNULL(MAX([Secuencia]), 0) + 1 FROM [Ofertas_Detalles]) WHERE rowid = NEW.rowid; END;
