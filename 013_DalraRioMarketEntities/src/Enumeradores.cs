/*
 * Declares the integer-coded kinds and states shared by the market entities: company kinds,
 * billing, tax and fiscal states, table and field kinds, payment kinds, receipt, order and stock
 * states, report layout parts, synced tables and Mercado Pago payment values. None of these types
 * has logic. Casting a member to int yields its explicit number, so those numbers, not declaration
 * order, define each member.
 */
using System;

namespace DalraRio.Market.Entities
{
    #region Aplicación
    /// <summary>
    /// Has no explicit values, so members are numbered 0 to 6 in declaration order and Indefinido,
    /// being 0, is the default. Inserting a member shifts the numbers of every member after it.
    /// </summary>
    public enum ExportPrintOption
    {
        Indefinido,
        Pdf,
        Word,
        Excel,
        Jpg,
        Text,
        Print
    }
    #endregion
    #region Comboxes
    /// <summary>
    /// Numbering starts at 1 with no member for 0, so default(EmpresaTipo) matches no name and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum EmpresaTipo
    {
        PIZZERIA = 1,
        ROTISERIA = 2,
        PARRILLA = 3,
        SUSHI = 4,
        PASTAS = 5,
        HELADERIA = 6,
        BEBIDAS = 7,
        ALMACEN = 8,
        CARNICERIA = 9,
        VERDULERIA = 10,
        QUIMICA = 11,
        DIETETICA = 12,
        KIOSCO = 13,
        PET_SHOP = 14,
        RESTAURANTE = 15,
        PANADERIA = 16,
        CORRALON = 17,
        PINTURERIA = 18,
        ESTETICA = 19,
        PELUQUERIA = 20,
        BARBERIA = 21,
        HAMBURGUESERÍA = 22,
        PYME = 23,
        DISTRIBUIDORA = 24,
        COTILLLÓN = 25,
        JUGUETERÍA = 26,
        FERRETERÍA = 27,
        INDUMENTARIA = 28,
    }
    #endregion
    #region Talonarios
    /// <summary>
    /// NINGUNO takes 0, so an unset FacturacionTipo reads as no billing device.
    /// </summary>
    public enum FacturacionTipo
    {
        NINGUNO = 0,
        TICKETEADORA = 1,
        FACTURA_ELECTRONICA = 2,
        CONTROLADOR_HASAR = 3,
        CONTROLADOR_EPSON = 4
    }
    /// <summary>
    /// These numbers are sequence codes, not rates: GRAVADO_21 is 2 and GRAVADO_10_5 is 3.
    /// </summary>
    public enum IvaTipo
    {
        EXENTO = 1,
        GRAVADO_21 = 2,
        GRAVADO_10_5 = 3,
        NO_GRAVADO = 4
    }
    public enum AfipEstadoCAE
    {
        INDEFINIDO = 0,
        APROBADO = 1,
        RECHAZADO = 2,
        APROB_PARCIAL = 3
    }
    #endregion
    #region Entidades
    public enum TablaTipo
    {
        INDEFINIDA = 0,
        EMPRESAS = 1,
        CLIENTES = 2,
        VENDEDORES = 3,
        EMPLEADOS = 4,
        PROVEEDORES = 5,
        BANCOS = 6,
        ITEMS = 7,
        STOCK = 8,
        HIST_STOCK = 9,
        PRECIOS_LISTAS = 10,
        PRECIOS_LISTAS_DETALLES = 11
    }
    /// <summary>
    /// Values run from 0 to 15 with no gaps, and INDEFINIDO is the default.
    /// </summary>
    public enum TablaCampoTipo
    {
        INDEFINIDO = 0,
        TEXTO = 1,
        ENTERO = 2,
        DECIMAL = 3,
        FECHA = 4,
        LOGICO = 5,        
        COMBO = 6,
        AREATEXTO = 7,
        BUSCADOR = 8,
        LISTBOX = 9,
        TABLA = 10,
        ETIQUETA = 11,
        RADIOBUTTONS = 12,
        CHECKBOXES = 13,
        PASSWORD = 14,
        FECHAHORA = 15
    }
    #endregion
    #region Menú
    /// <summary>
    /// Numbering starts at 1, so 0 names no menu item kind.
    /// </summary>
    public enum MenuItemTipo
    {
        AGRUPADOR = 1,
        ITEM = 2,
        SEPARADOR = 3
    }
    #endregion
    #region Tesoreria
    /// <summary>
    /// Numbered 1 to 8, which differs from ValoresTipoAgrupa: MERCADO_PAGO is 3 here but 9 there,
    /// and VOUCHER is 8 here but 12 there. A value of one of these enums therefore cannot be cast
    /// to the other.
    /// </summary>
    public enum MedioPagoTipo
    {
        EFECTIVO = 1,
        TARJETA = 2,
        MERCADO_PAGO = 3,
        PAGOS_VARIOS = 4,
        PEDIDOS_YA = 5,
        CUENTA_DNI = 6,
        CUENTA_CORRIENTE = 7,
        VOUCHER = 8
    }
    public enum PagosVariosTipo
    {
        PAGOS_VARIOS = 1,
        EFECTIVO_TARJETA = 2
    }
    #endregion
    #region Comprobantes
    /// <summary>
    /// GENERAL is 0 and therefore the default. SIN_SUBDIARIO stands apart at 999, outside the 0 to
    /// 8 run of the other members.
    /// </summary>
    public enum SubDiarioTipo
    {
        GENERAL = 0,
        DEUDORES = 1,
        PROVEEDORES = 2,
        INGRESOS = 3,
        EGRESOS = 4,
        STOCK = 5,
        BANCO = 6,
        PAGOSVARIOS = 7,
        CAJA = 8,
        SIN_SUBDIARIO = 999
    }
    /// <summary>
    /// Each annulment is its movement plus 10: COMPRA 2 pairs with ANULA_COMPRA 12, and
    /// TRANSFERENCIA 5 pairs with ANULA_TRANSFERENCIA 15.
    /// </summary>
    public enum ItemsStocksAuditConcepto
    {
        // Movimiento
        VENTA = 1,
        COMPRA = 2,
        NOTA_CREDITO = 3,
        NOTA_DEBITO = 4,
        TRANSFERENCIA = 5,
        // Anulación de Movimientos
        ANULA_VENTA = 11,
        ANULA_COMPRA = 12,
        ANULA_NC = 13,
        ANULA_ND = 14,
        ANULA_TRANSFERENCIA = 15,
        /// <summary>
        /// AJUSTE, at 20, has no paired annulment and lies outside both the movement and the
        /// annulment ranges.
        /// </summary>
        AJUSTE = 20
    }
    #endregion
    #region Pedidos
    /// <summary>
    /// NONE is 0 and the default; the other states run from 1 to 10.
    /// </summary>
    public enum PedidosYaEstados
    {
        NONE = 0,
        REJECTED = 1,
        EXPIRED = 2,
        PREORDER = 3,
        CONFIRMED = 4,
        CANCELLED = 5,
        IN_PROGRESS = 6,
        NEAR_PICKUP = 7,
        PICKED_UP = 8,
        NEAR_DROPOFF = 9,
        COMPLETED = 10,
    }
    /// <summary>
    /// Numbering starts at 1, so 0 names no cancel reason.
    /// </summary>
    public enum PedidosYaCanceled
    {
        ADDRESS_DATA_MISSING=1,
        NO_RIDER_AVAILABLE=2,
        OUT_OF_DELIVERY_ZONE=3,
        DELAYED_DELIVERY_SCHEDULE=4,
        COORDINATE_ERROR=5,
        PACKAGE_DAMAGE_LOOSE=6,
        ORDER_NOT_DELIVERED=7,
        INAPPROPRIATE_CONDUCT=8,
        UNREACHABLE_RIDER=9,
        TYC_PACKAGE_CONTRADICTION=10,
        PURCHASE_REQUESTED=11,
        USER_CANNOT_PAY=12,
        COUPON_NOT_APPLIED=13,
        DUPLICATED_ORDER=14,
        UNREACHABLE_USER_DROPOFF=15,
        SUSPICIOUS_CLIENT=16,
        USER_CANCELLED=17,
        TECHNICAL_PROBLEM=18,
        BAD_WEATHER=19,
        UNREACHABLE_USER_PICKUP=20,
        CONTENT_WRONG=21,
        ORDER_MODIFICATION=22,
        OUT_OF_FLEET_TIME=23,
        TEST_ORDER=24,
        CONTENT_WRONG_RIDER=25,
    }
    /// <summary>
    /// PROVISORIO is 0, so an unset state reads as provisional.
    /// </summary>
    public enum ComprobantesDeudoresEstados
    {
        PROVISORIO = 0,
        PEDIDO = 1,
        FACTURADO = 2,
        ANULADO = 3
    }
    /// <summary>
    /// Fiscal validation state of a receipt, held in Comprobantes_Deudores.IdCAE.
    /// </summary>
    public enum ComprobantesDeudoresCAE
    {
        NoValidadoFiscalmente = 0,
        ErrorValidacionFiscal = 1
    }
    /// <summary>
    /// Numeric order is not workflow order. A_PREPARAR is 0 and thus the default, while PROVISORIO
    /// is 100. The flow steps run 0 to 9, and the special states are 600, 900, 990, 999 and 8000. A
    /// comparison such as state &gt;= PREPARADO therefore also matches PROVISORIO, RESERVADO,
    /// ANULADO and CONSOLIDADO.
    /// </summary>
    public enum ComprobantesDeudoresExpedicionEstados
    {
        PROVISORIO = 100,
        A_PREPARAR = 0,
        EN_PREPARACION = 1,
        PREPARADO = 2,
        EN_CONTROL = 3,
        CONTROLADO = 4,
        FACTURADO = 5,
        DESPACHADO = 6,
        EN_TRANSITO = 7,
        ENTREGADO = 8,
        DEVUELTO = 9,
        RESERVADO = 600,
        POSTERGADO = 900,
        DIVIDIDO = 990,
        ANULADO = 999,
        CONSOLIDADO = 8000
    }
    /// <summary>
    /// Each supplier kind is the matching customer kind plus 100: FACTURA 1 becomes FACTURA_PROV
    /// 101, and NOTA_CREDITO 2 becomes NOTA_CREDITO_PROV 102. The X variants take 4 to 6, and
    /// NOTA_CREDITO_P is 10.
    /// </summary>
    public enum ComprobantesTiposAgrupa
    {
        FACTURA = 1,
        NOTA_CREDITO = 2,
        NOTA_DEBITO = 3,
        COMPROBANTE_X = 4,
        NOTA_CREDITO_X = 5,
        NOTA_DEBITO_X = 6,
        REMITO = 7,
        PRESUPUESTO = 8,
        MERCADO_PAGO = 9,
        NOTA_CREDITO_P = 10,
        FACTURA_PROV = 101,
        NOTA_CREDITO_PROV = 102,
        NOTA_DEBITO_PROV = 103

    }
    /// <summary>
    /// No member has the value 4; INGRESADA is 5.
    /// </summary>
    public enum ReservasEstados
    {        
        PENDIENTE = 1,
        CONFIRMADA = 2,
        ANULADA = 3,
        INGRESADA = 5
    }
    /// <summary>
    /// NINGUNA is 0, so an unset relation names no link between receipts.
    /// </summary>
    public enum ComprobanteRelacionTipo
    {
        NINGUNA = 0,
        FACTURA_DE_REMITO = 1,
        NOTA_CREDITO_DE_FACTURA = 2,
        NOTA_DEBITO_DE_NOTA_CREDITO = 3,
        NOTA_DEBITO_DE_FACTURA = 4
    }
    public enum ComprobantesPedidosEstados
    {
        PENDIENTE = 1,
        CONFIRMADO = 2,
        ANULADO = 3
    }
    public enum PedidosTipo
    {
        PEDIDO_WEB = 1,
        PEDIDO_MESA = 2,
        TICKET_MESA = 3,
        PEDIDOS_YA = 4,
    }
    /// <summary>
    /// RECIBIDA_PARCIAL is 7, after ANULADA at 6, so numeric order does not follow receipt
    /// progress.
    /// </summary>
    public enum OrdenesCompraEstados
    {
        EMITIDA = 1,
        PEDIDA = 2,
        RECIBIDA_TOTAL = 3,
        ING_PARCIAL_STK = 4,
        ING_TOTAL_STK = 5,
        ANULADA = 6,
        RECIBIDA_PARCIAL = 7
    }
    public enum OrdenesCompraEstadosRenglon 
    {
        NO_INGRESADO = 1,
        ING_STOCK = 2,
        ANULADO = 3,
        CERRADA_POR_OPERADOR = 4
    }
    public enum RemitosInternosEstados
    {
        EMITIDO = 1,
        ENVIADO = 2,
        RECIBIDO = 3,
        ANULADO = 4
    }
    #endregion
    #region Reportes
    /// <summary>
    /// Values 1 to 5 follow top-to-bottom layout order, from the report header to the report
    /// footer.
    /// </summary>
    public enum ReporteCampoGrupo
    {
        ENCABEZADO_REPORTE = 1,
        ENCABEZADO_PAGINA = 2,
        DETALLE_REPORTE = 3,
        PIE_PAGINA = 4,
        PIE_REPORTE = 5
    }
    public enum ReporteCampoTipo
    {
        ETIQUETA = 1,
        CAMPO = 2,
        FIGURA = 3,
        IMAGEN = 4,
        CODBARRA = 5,
        QRCODE = 6
    }
    #endregion
    #region Local
    /// <summary>
    /// SyncTablas: 
    /// Enum con las Tablas que se sincronizan
    /// Software Market
    /// </summary>
    public enum SyncTabla
    {
        Entidades_Clientes = 1,
        Entidades_Direcciones = 2,
        Contactos = 3,
        Items_Categorias = 4,
        Items = 5,
        Pedidos_Web = 6,
        Pedidos_Mesas = 7
    }
    /// <summary>
    /// Implicit values run from 0 to 2, and Ninguno is the default.
    /// </summary>
    public enum SortOrderType
    {
        Ninguno,
        Ascendente,
        Descendente
    }
    /// <summary>
    /// MERCADO_PAGO at 9 matches ComprobantesTiposAgrupa.MERCADO_PAGO at 9 in number only; the two
    /// enums are otherwise numbered independently.
    /// </summary>
    public enum ValoresTipoAgrupa
    {
        EFECTIVO = 1,
        BENEFICIOS = 2,
        CHEQUES = 3,
        INTERDEPOSITOS = 4,        
        TARJETAS = 5,
        DOCUMENTOS = 6,
        AJUSTE_CAJA_MAS = 7,
        AJUSTE_CAJA_MENOS = 8,
        MERCADO_PAGO = 9,
        PEDIDOS_YA = 10,
        CUENTA_DNI = 11,
        VOUCHER = 12
    }
    #endregion
    #region Mercado Pago
    /// <summary>
    /// Member names are lowercase with underscores, so ToString returns text in that same form, for
    /// example in_process. Enum.Parse without ignoreCase needs exactly that spelling.
    /// </summary>
    public enum MercadoPagoStatus
    {
        pending = 1,
        approved = 2,
        authorized = 3,
        in_process = 4,
        in_mediation = 5,
        rejected = 6,
        cancelled = 7,
        refunded = 8,
        charged_back = 9
    }
    public enum MercadoPagoStatusDetail
    {
        accredited = 1,
        pending_contingency = 2,
        pending_review_manual = 3,
        cc_rejected_bad_filled_date = 4,
        cc_rejected_bad_filled_other = 5,
        cc_rejected_bad_filled_security_code = 6,
        cc_rejected_blacklist = 7,
        cc_rejected_call_for_authorize = 8,
        cc_rejected_card_disabled = 9,
        cc_rejected_duplicated_payment = 10,
        cc_rejected_high_risk = 11,
        cc_rejected_insufficient_amount = 12,
        cc_rejected_invalid_installments = 13,
        cc_rejected_max_attempts = 14,
        cc_rejected_other_reason = 15
    }
    public enum MercadoPagoOperationType
    {
        regular_payment = 1,
        money_transfer = 2,
        recurring_payment = 3,
        account_fund = 4,
        payment_addition = 5,
        cellphone_recharge = 6,
        pos_payment = 7
    }
    public enum MercadoPagoPaymentType
    {
        account_money = 1,
        ticket = 2,
        bank_transfer = 3,
        atm = 4,
        credit_card = 5,
        debit_card = 6,
        prepaid_card = 7
    }
    /// <summary>
    /// Every member is 1, so all seven compare equal and a stored value cannot tell ARS from UYU.
    /// Converting 1 back to text yields only one of the names.
    /// </summary>
    public enum MercadoPagoCurrency
    {
        ARS = 1,
        BRL = 1,
        CLP = 1,
        MXN = 1,
        COP = 1,
        PEN = 1,
        UYU = 1
    }
    #endregion
    #region Mesas
    /// <summary>
    /// Values run from 101 to 104, so 0 and 1 through 100 name no event kind.
    /// </summary>
    public enum MenuEventoTipo
    {
        MERCADO=101,
        PYME=102,
        RESTO=103,
        SALON=104
    }
    /// <summary>
    /// Numbering starts at 1, so a default value of 0 names no table state.
    /// </summary>
    public enum MesasEstados
    {
        DISPONIBLE = 1,
        RESERVADA = 2,
        OCUPADA = 3
    }
    #endregion
}
