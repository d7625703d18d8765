/*
 * Holds the program's user-facing Spanish texts as compile-time string constants and fills their
 * numbered format items with labels supplied by the caller. A caller picks a constant and passes
 * it to one of the GetMessage overloads. The string-typed overload reads labels in order, stops at
 * the first null, and cleans each remaining label with ReplaceAndTrim before handing them to
 * String.Format. The object overload turns up to three arguments into text with ToString and
 * forwards them. The bool overload formats a single label and can keep its colons. When formatting
 * throws, the string-typed overloads return the template unchanged.
 */
using System;

namespace DalraRio.Messages
{
    /// <summary>
    /// This is the helper class that provides the messages to be shown in messageBoxes and other places.
    /// </summary>
    public static class MessageHelper
    {
        /// <summary>
        /// The texts from here down to the first one with braces have no format items, so
        /// GetMessage hands them back unchanged. With no labels, the null check returns them
        /// directly; with labels, String.Format ignores arguments that no item refers to. Every
        /// member is const, so its value is compiled into each calling assembly, and editing a text
        /// also means rebuilding those callers.
        /// </summary>
        public const string MsgDatosSinGuardar = "¿Hay datos sin guardar, seguro desea Continuar Sin Guardar?";
        public const string MsgGuardarDatosSinGuardar = "¿Hay datos sin guardar, desea Guardarlos?";
        public const string MsgGuardarOk = "Los datos se guardaron satisfactoriamente!";
        public const string MsgEnvioOk = "Los datos se enviaron satisfactoriamente!";
        public const string MsgPruebaEnvioOk = "Se envió el correo y se guardó la contraseña!";
        public const string MsgDeleteOk = "Los datos se borraron satisfactoriamente!";
        public const string MsgActualizarDatosAuto = "Se Actualizarán los Productos, Stocks y Precios...";
        public const string MsgActualizarOk = "Los datos se actualizaron satisfactoriamente!";
        /// <summary>
        /// The single item receives the file name. Colons are stripped from labels on the default
        /// path, so GetMessage(MsgGeneracionOk, "C:\\out\\a.txt") ends in "C\out\a.txt". The bool
        /// overload with isDateTimeFormat set to true keeps the colon in such a path.
        /// </summary>
        public const string MsgGeneracionOk = "Se genero el archivo satisfactoriamente {0}";
        /// <summary>
        /// When a numeric code goes through the object overload, ToString turns it into text first:
        /// GetMessage(MsgCodigoClienteGenerado, 4512) gives "Código de Cliente Generado 4512". A
        /// null code stops the label cascade at the first label and returns the template with "{0}"
        /// still showing.
        /// </summary>
        public const string MsgCodigoClienteGenerado = "Código de Cliente Generado {0}";
        public const string MsgQuestionBorraReg = "¿Seguro de Borrar el/los registros seleccionados?";
        /// <summary>
        /// The count fills {0} in the middle of the question. GetMessage(MsgQuestionActualizarReg,
        /// 12) binds to the object overload because 12 is not a string, and it yields "¿Seguro de
        /// Actualizar 12 registros?". A count of 0 is formatted like any other value; nothing here
        /// treats zero specially.
        /// </summary>
        public const string MsgQuestionActualizarReg = "¿Seguro de Actualizar {0} registros?";
        public const string MsgQuestionActualizarSoloReg = "¿Seguro de Actualizar {0}?";
        /// <summary>
        /// This question, like its neighbours, has one item right before the closing question mark.
        /// Labels are trimmed first, so GetMessage(MsgQuestionAnularCampos, "  Factura A  ") yields
        /// "¿Seguro de Anular Factura A?" with no gap before the "?".
        /// </summary>
        public const string MsgQuestionAnularCampos = "¿Seguro de Anular {0}?";
        public const string MsgQuestionGenerarNC = "¿Seguro de generar N/C de {0}?";
        public const string MsgQuestionDesasociarRegistro = "¿Seguro de Desasociar {0}?";
        /// <summary>
        /// Two items, so two labels are needed. With only label1, the cascade calls String.Format
        /// with one argument. The {1} then raises FormatException, the catch returns the raw
        /// template, and the user sees the braces. With "Factura 0001" and "Cliente X", it reads
        /// "¿Seguro de Anular Factura 0001 de Cliente X?".
        /// </summary>
        public const string MsgQuestionAnularComprobante = "¿Seguro de Anular {0} de {1}?";
        /// <summary>
        /// {1} is meant to hold a total. A decimal given to the object overload goes through
        /// ToString under the current culture, so 1500.5m appears as "1500,5" where the comma is
        /// the decimal separator. Both labels are needed; with one, the FormatException is caught
        /// and the braces stay visible.
        /// </summary>
        public const string MsgQuestionAnularComprobantes = "¿Seguro de Anular {0} comprobantes por un total de {1}?";
        public const string MsgQuestionAnularRegistros = "¿Seguro de Anular {0} registros?";
        /// <summary>
        /// The whole sentence, including the statement before the question, is fixed text; only the
        /// count in {0} varies. GetMessage(MsgQuestionReactivarRegistros, 3) ends with "¿Desea
        /// reactivar 3 registros?".
        /// </summary>
        public const string MsgQuestionReactivarRegistros = "El registro se encuentra Anulado ¿Desea reactivar {0} registros?";
        public const string MsgQuestionCorrerProceso = "¿Seguro de correr {0}?";
        /// <summary>
        /// The label is placed after "de", so a label that already starts with an article reads
        /// twice. Leading spaces in the label are trimmed, so the single space in the template
        /// stays the only gap.
        /// </summary>
        public const string MsgQuestionCorrerImportacion = "¿Seguro de correr la Importación de {0}?";
        public const string MsgQuestionConciliarCampos = "¿Seguro de Conciliar {0}?";
        public const string MsgQuestionAnularConciliacionCampos = "¿Seguro de Anular Conciliación {0}?";
        public const string MsgQuestionBorraCampos = "¿Seguro de Eliminar {0}?";
        public const string MsgQuestionQuitarCampos = "¿Seguro de Quitar {0}?";
        /// <summary>
        /// {0} usually takes error text. On the default path every colon inside that text is
        /// removed: "Timeout: expired" becomes "Timeout expired", giving "Error al guardar datos:
        /// Timeout expired". The colon in the template itself stays, because cleaning applies to
        /// labels only.
        /// </summary>
        public const string MsgErrorGuardarDatos = "Error al guardar datos: {0}";
        public const string MsgErrorProcesarrDatos = "Error al procesar datos: {0}";
        public const string MsgErrorEnvioEmail = "Error en envío de eMail: {0}";
        public const string MsgErrorRegistroModif = "El registro fue modificado por otro usuario";
        public const string MsgErrorRegistroExistente = "Registro Existente. Verifique los datos ingresados";
        /// <summary>
        /// The label follows the period and a space. If the caller passes null, the null check
        /// returns the template as it is, so "Registro Existente. {0}" reaches the screen with the
        /// literal braces.
        /// </summary>
        public const string MsgErrorRegistroExistenteContinua = "Registro Existente. {0}";
        /// <summary>
        /// The label sits between "Registro" and "Existente!". With "0001", the result is "Registro
        /// 0001 Existente! ¿Desea Continuar?". An empty-string label is not null, so it is
        /// formatted and leaves two spaces side by side.
        /// </summary>
        public const string MsgQuestionRegistroExistenteContinuar = "Registro {0} Existente! ¿Desea Continuar?";
        public const string MsgErrorRegistroInexistente = "Registro Inexistente. Verifique los datos ingresados!";
        public const string MsgErrorAlCargarDatos = "Error al Cargar datos";
        public const string MsgErrorAlProcesarDatos = "Error al Procesar los datos, por favor verifique y vuelva a intentar";
        public const string MsgQuitarRegistro = "Seleccione el//los registros que desea quitar";
        public const string MsgModificarRegistroTabla = "Seleccione el registro que desea modificar";
        public const string MsgEliminarRegistroTabla = "Seleccione el registro que desea eliminar";
        public const string MsgSeleccioneRegistrosTransferir = "Seleccione los registros que desea transferir!";
        public const string MsgNoBajaRegistroTabla = "No se Puede dar de Baja el registro por tener Saldos";
        /// <summary>
        /// Two items: the thing to select and the action. GetMessage(MsgSeleccionDeRegistros, "los
        /// productos", "quitar") gives "Seleccione los productos que desea quitar". Passing the
        /// action alone as label1 fills the wrong slot and leaves {1} unmatched, so the raw
        /// template is returned.
        /// </summary>
        public const string MsgSeleccionDeRegistros = "Seleccione {0} que desea {1}";
        public const string MsgErrorRegistroDeBaja = "Registro dado de Baja. Verifique los datos ingresados";
        public const string MsgErrorRegistroDeBajaAct = "Registro dado de Baja. Activa el Registro";
        public const string MsgQuestionProcesarTodosComprobantes = "¿Procesa los {0} comprobantes seleccionados?";
        /// <summary>
        /// The object overload formats integer counts with no grouping, so 1200 shows as "Se
        /// procesaron 1200 registros con éxito!". The neighbouring "modificaron" and "crearon"
        /// texts take their count the same way.
        /// </summary>
        public const string MsgRegistrosProcesados = "Se procesaron {0} registros con éxito!";
        public const string MsgRegistrosModificados = "Se modificaron {0} registros con éxito!";
        public const string MsgRegistrosCreados = "Se crearon {0} registros con éxito!";
        public const string MsgQuestionEjecutarProceso = "¿Seguro de Ejecutar {0}?";
        /// <summary>
        /// The single label follows "de" inside the question marks.
        /// GetMessage(MsgListaSinContenido, "Clientes") gives "¿Lista sin contenido de Clientes?".
        /// </summary>
        public const string MsgListaSinContenido = "¿Lista sin contenido de {0}?";
        public const string MsgQuestionAnularCotizacion = "¿Seguro de Anular la Cotización Nro. {0}?";
        public const string MsgQuestionAnularPreRecibo = "¿Seguro de Anular el Pre-Recibo Nro. {0}?";
        public const string MsgWrnFaltaDatosTransferencia = "Falta ingresar los datos de la transferencia!";
        public const string MsgWrnFaltaAdjuntoTransferencia = "Falta adjuntar imagen de la transferencia!";
        public const string MsgQuestionReActivarPreRecibo = "¿Seguro de Re-Activar el Pre-Recibo Nro. {0}?";
        public const string MsgQuestionAnularPedido = "¿Seguro de Anular Pedido?";
        public const string MsgQuestionAnularRegistro = "¿Seguro de Anular Registro?";
        public const string MsgQuestionAnularOC = "¿Seguro de Anular Orden de Compra?";
        public const string MsgQuestionRevertirOC = "¿Seguro de Revertir Orden de Compra?";
        /// <summary>
        /// {0} names what is pending inside the purchase order. Any colon in that label, such as in
        /// a product code, is dropped before it is inserted.
        /// </summary>
        public const string MsgQuestionAnularOCDetalle = "¿Seguro de Anular el Pendiente de {0} de la Orden de Compra?";
        public const string MsgQuestionAnularRI = "¿Seguro de Anular Remito Interno?";
        public const string MsgQuestionAnularCambios = "¿Seguro de Anular los cambios realizados?";
        public const string MsgFaltanDatosImpresion = "No se encontraron datos para imprimir";
        /// <summary>
        /// The label names the item that cannot be deleted. If it is null, the template comes back
        /// with "{0}" in place, since the first-label null check returns before formatting.
        /// </summary>
        public const string MsgNoSePuedeBorrar = "No se puede Borrar {0} por estar referenciado el registro";
        public const string MsgFaltaComentario = "Debe ingresar un comentario!";
        /// <summary>
        /// {0} takes a file name. Because of colon stripping, a full path with a drive letter loses
        /// its colon here too, unless the caller uses the bool overload with isDateTimeFormat true.
        /// </summary>
        public const string MsgWarningArchMesDist = "Atención: El archivo {0} fue generado un mes distinto al actual. ¿Desea procesarlo de todos modos?";
        /// <summary>
        /// One item for the file or file type to be selected. Extra labels are ignored by
        /// String.Format, so passing a second label does not change the sentence.
        /// </summary>
        public const string MsgErrorFaltaArch = "Seleccione el archivo {0} para procesar esta operación.";
        /// <summary>
        /// Two counts, perceptions first and retentions second.
        /// GetMessage(MsgPercepRetenProcesadas, 40, 7) gives "Fueron procesadas 40 percepciones y 7
        /// retenciones.". A single argument leaves {1} unmatched, and the catch returns the
        /// template.
        /// </summary>
        public const string MsgPercepRetenProcesadas = "Fueron procesadas {0} percepciones y {1} retenciones.";
        /// <summary>
        /// The space before the final period is part of the text. {1} gets the coefficient count,
        /// and the first count covers both perceptions and retentions.
        /// </summary>
        public const string MsgPercepRetenCoefProcesadas = "Fueron procesadas {0} percepciones, retenciones y {1} coeficientes .";
        public const string MsgFaltanCargarItems = "Debe cargar los items del Pedido!";
        public const string MsgFaltaDescripcion = "Debe cargar el campo de la Descripción!";
        public const string MsgFaltaMailDestinatario = "Debe ingresar al menos un Destinatario";
        public const string MsgFaltaDocumento = "No se encontraron documentos";        
        /// <summary>
        /// Parentheses, dots and commas need no escaping in a format string; only braces have
        /// meaning to String.Format, and this text has none. So it is returned unchanged whatever
        /// labels are passed.
        /// </summary>
        public const string MsgImporteBaseSuperado = "Importe supera al Importe Base...! o Verifique su Configuracion Regional (. decimal y , separación de miles) Continúa";
        public const string MsgQuestionActualizarPrecios = "¿Desea Actualizar los Precios de Productos?";
        public const string MsgSeguroCerrarCronogramaEntrega = "¿Seguro de Cerrar el Cronograma de Entregas {0}?";
        public const string MsgQuestionAnularCotizConEntregas = "¿Seguro de Anular la Cotización Nro. {0} junto con su Cronograma de Entregas?";
        /// <summary>
        /// {0} is inserted after "del". When a date is passed through the object overload, any
        /// colons in its time part are stripped, for example 14:30 becomes 1430.
        /// </summary>
        public const string MsgSeguroCerrarEntrega = "¿Seguro de Cancelar la Entrega del {0}?";
        public const string MsgQuestionBlanquearCantBlanqueada = "¿Seguro de Blanquear la Cant. Controlada de {0}?";
        public const string MsgNoSeEncuentraOYaFueControlado = "No se encuentra el Item o ya fué Controlado!";
        public const string MsgQuestionValorExistenteRegistrar = "Existe un valor registrado con el mismo Número e Importe ¿Desea volver a Registrarlo?";
        /// <summary>
        /// The colon after ATENCION is template text and survives. A colon inside the lot label
        /// does not: lot "A:12" gives "ATENCION: El lote 'A12' no corresponde al producto!". The
        /// single quotes are literal characters around the item.
        /// </summary>
        public const string MsgNuevoLoteRegistrado = "ATENCION: El lote '{0}' no corresponde al producto!";
        /// <summary>
        /// The trailing space is part of the value, in this text and in the next. Neither has a
        /// format item, so labels passed to GetMessage are dropped rather than appended after that
        /// space.
        /// </summary>
        public const string MsgModificacionPanelVisado = "Panel Visado - Modificación ";
        public const string MsgEliminacionPanelVisado = "Panel Visado - Eliminación ";
        public const string MsgSeDieronDeAlta = "Se dieron de Alta {0} Registro";
        /// <summary>
        /// One item for the count; "Registro/s" is fixed text and does not change with the number.
        /// GetMessage(MsgSeBorraron, 1) gives "Se Borraron 1 Registro/s".
        /// </summary>
        public const string MsgSeBorraron = "Se Borraron {0} Registro/s";
        public const string MsgNoExistenRegistrosABorrar = "No Existen Registros a Borrar";
        public const string MsgQuestionReEnviarPedido = "¿Seguro de volver a enviar este Pedido?";
        public const string MsgQuestionReEnviarNotaRecupero = "¿Seguro de volver a enviar N.R. Nro. {0}?";
        /// <summary>
        /// Two items: the number and a date. A DateTime sent through the object overload is
        /// converted with the culture's general pattern. Wherever that pattern's time separator is
        /// a colon, the colons are removed, so a time part of 14:30:00 shows as 143000. The
        /// colon-keeping bool overload accepts only one label, so it cannot serve this two-label
        /// text.
        /// </summary>
        public const string MsgNotaRecuperoDuplicada = "Revise: N.R. Duplicada mismo Tipo y Nro. {0} con fecha {1}";
        /// <summary>
        /// "$" is an ordinary character in a non-interpolated string, so "${1}" prints a dollar
        /// sign and then the second label. With "Cliente X" and "1250,00", the question ends "por
        /// $1250,00?".
        /// </summary>
        public const string MsgQuestionDuplicarCotizacion = "¿Seguro de Duplicar la Cotización de {0} por ${1}?";
        public const string MsgQuestionDuplicarComprobante = "¿Seguro de Duplicar el Comprobante de {0} por {1}?";
        /// <summary>
        /// Both items are required. A missing second label means a FormatException, which is
        /// caught, so the raw "¿Refacturar {0} por {1}?" is returned instead of a half-filled
        /// sentence.
        /// </summary>
        public const string MsgQuestionRefacturarComprobante = "¿Refacturar {0} por {1}?";
        public const string MsgQuestionRefacturarComprobantes = "¿Seguro de Refacturar {0} Comprobantes?";
        /// <summary>
        /// Three items: voucher, delivery note, then amount. The string overload reaches the
        /// three-argument String.Format only when label1 to label3 are all non-null. If label2 is
        /// null, the cascade stops after one label, {1} fails, and the template is returned.
        /// </summary>
        public const string MsgQuestionRefacturarComprobanteConRemito = "¿Refacturar {0} c/Remito {1} por {2}?";
        public const string MsgQuestionDuplicarReferencias = "¿Seguro de Duplicar las Referencias del Cliente {0}?";
        public const string MsgQuestionAsociarReferencia = "¿Seguro de Asociar Referencia '{0}' al Cliente {1}?";
        public const string MsgQuestionFacturarComprobante = "¿Facturar {0} por {1}?";
        public const string MsgQuestionFacturarComprobantes = "¿Seguro de Facturar {0} comprobantes?";
        /// <summary>
        /// Three items, the last preceded by a literal dollar sign.
        /// GetMessage(MsgQuestionFacturarMultiplesComprobantes, 4, "Cliente X", "9800") gives
        /// "¿Desea facturar 4 remitos del cliente Cliente X en una sola factura por $9800?".
        /// </summary>
        public const string MsgQuestionFacturarMultiplesComprobantes = "¿Desea facturar {0} remitos del cliente {1} en una sola factura por ${2}?";
        public const string MsgRefacturacionDeComprobante = "Al facturarse se generará la N/C de {0}!";
        /// <summary>
        /// Count, source, then target. GetMessage(MsgQuestionReasignarResponsables, 5, "Vendedor
        /// A", "Vendedor B") gives "¿Seguro de reasignar 5 items de Vendedor A a Vendedor B?". A
        /// three-label call through the object overload fills every slot here.
        /// </summary>
        public const string MsgQuestionReasignarResponsables = "¿Seguro de reasignar {0} items de {1} a {2}?";
        public const string MsgWarningResponsableSinItems = "El responsable no tiene items asignados!";
        public const string MsgQstEjecutarProcesoImputacion = "¿Ejecutar Proceso de Imputación?";
        public const string MsgQstConceptoEgresoNoCoincide = "El Concepto de Egreso no coincide con el Proveedor Seleccionado! ¿Continuar?";
        /// <summary>
        /// {0} receives the difference amount. A negative decimal keeps its minus sign, because
        /// ReplaceAndTrim removes only colons and the fixed type name.
        /// </summary>
        public const string MsgQstDiferenciaEntreComprobantes = "Existe un diferencia de {0} entre los Comprobantes a Cancelar y los Valores. ¿Continuar?";
        public const string MsgErrorDiferenciaEntreValoresYConcepto = "Existe Diferencia Valores vs Concepto del Gasto seleccionados!";
        public const string MsgErrorDiferenciaEntreValoresYSectores = "Existe Diferencia Valores seleccionados vs Sectores Cargados!";
        public const string MsgErrorDiferenciaEntreValoresYCentroCosto = "Existe Diferencia Valores seleccionados vs Centros de Costos Cargados!";
        public const string MsgReporteNoIdentificado = "Nombre de Reporte No Identificado o No Definido";
        public const string MsgCompAImpNoIdentificados = "Comprobantes a Imprimir no Identificados";
        public const string MsgProblemasDefRepImp = "Problemas en Definición de Reporte de Impresión";
        public const string MsgReporteNoDinamico = "Reporte no Dinamico";
        public const string MsgReporteNotaPrepNoIdentificado = "Nota de Preparación - Nombre de Reporte No Identificado";
        public const string MsgConceptoNoIdentifImpNotaPrep = "Nota de Preparación - Concepto No Identificado para Impresión ";
        public const string MsgElReporteNotaPrepDebeSerDinamico = "Nota de Preparación - El Reporte debe ser Dinámico";
        public const string MsgNoImprimeNotaPrepSegunCptoComp = "No se Imprime Nota de Preparación según Concepto de Comprobante!";
        /// <summary>
        /// The field name goes after the text. The sibling for several fields takes one label too,
        /// so a list of names has to be joined into a single string before the call.
        /// </summary>
        public const string MsgErrorIngCampoOblig = "Ingrese el campo Obligatorio {0}";
        public const string MsgErrorSeleccioneRegOblig = "Seleccione un registro Obligatorio de {0}";
        public const string MsgErrorIngVariosCamposOblig = "Ingrese los campos Obligatorios {0}";
        /// <summary>
        /// Two alternatives, each needing its own label. GetMessage(MsgErrorSeleccioneUnoUOtro,
        /// "Cliente", "Proveedor") gives "Seleccione un registro de Cliente ó Proveedor".
        /// </summary>
        public const string MsgErrorSeleccioneUnoUOtro = "Seleccione un registro de {0} ó {1}";
        public const string MsgErrorCamposNoCoincidentes = "Las/os valores Ingresadas/os No Coinciden";
        public const string MsgErrorValorInvalido = "Ingrese un Valor válido {0}!";
        public const string MsgErrorSeleccionSoloUno = "Seleccione solo un Registro {0}!";
        public const string MsgErrorValorInvalidoMuchos = "Uno o más registros son inválidos!";
        public const string MsgErrorSeleccionInvalida = "La Selección es inválida";
        /// <summary>
        /// The label is wrapped in literal single quotes. The label is trimmed first, so " ABC "
        /// shows as 'ABC' with no padding inside the quotes.
        /// </summary>
        public const string MsgErrorRegDuplicado = "El registro '{0}' ya se encuentra registrado!";
        public const string MsgErrorRegProcesado = "Hay uno o más registros ya procesados. Verifique!";
        public const string MsgErrorFaltaOpcion = "Falta seleccionar una opción!";
        public const string MsgErrorFaltaSeleccion = "Falta seleccionar un registro!";
        public const string MsgErrorFaltaSeleccionar = "Falta seleccionar uno o más registros!";
        public const string MsgErrorRegistroDuplicado = "El registro se encuentra ya ingresado!";
        public const string MsgErrorValorImputado = "El valor ya se encuentra imputado!";
        public const string MsgErrorChequeDuplicado = "El cheque con ese banco, cuenta y número se encuentra ya ingresado!";
        public const string MsgErrorDebitoDuplicado = "El Débito con ese banco, cuenta y número se encuentra ya ingresado!";
        public const string MsgErrorInterdepositoDuplicado = "El Interdepósito con ese banco, cuenta y número se encuentra ya ingresado!";
        public const string MsgErrorSucursalDuplicado = "La Sucursal Origen y Destino son iguales....!Verifique";
        public const string MsgErrorCodRegistroDuplicado = "El código de registro se encuentra ya ingresado!";
        public const string MsgErrorProductosNoRegistrados = "No se encontraron productos registrados!";
        public const string MsgErrorRegistroNoRegistrados = "No se encontraron registros ingresados!";
        public const string MsgErrorRegistroNoModificados = "No se encontraron registros modificados!";
        public const string MsgErrorRegistroNoEncontrados = "No se encontraron registros!";
        public const string MsgErrorItemsGanadosNoEncontrados = "No se encontraron Items Ganados!";        
        public const string MsgQuestionMarcarItemsGanados = "No se registraron Items Ganados. ¿Marcar Todos?";
        public const string MsgQuestionPorcDtoSuperaMaximo = "Hay % Dto. superiores al Máx. establecido ¿Desea Continuar?";
        public const string MsgAlertarPorcDtoSuperiorMaximo = "Acepto que hay % Dto. superiores al Máx. establecido.";      
        public const string MsgErrorRegistroNoEncontradosSegunParam = "No se encontraron registros. Verifique los parámetros ingresados";
        public const string MsgErrorCostoConValor = "Precio de costo debe tener valor !!";
        public const string MsgErrorModPorcenCostoSinValor = "Modificación de porcentaje o costo sin valor cargado !!";
        public const string MsgErrorFaltaConsumidorFinal = "Falta configuración de Cliente Consumidor Final";
        public const string MsgErrorCodEncargadoPassword = "El Cod. Encargado y/o Password son incorrectos";
        public const string MsgWarningRespAcuerdoOblig = "ATENCIÓN: El Responsable del Acuerdo es Obligatorio!";
        public const string MsgWarningFaltaPermisos = "Usted no tiene permisos para realizar esta operación. Consulte con un administrador!";
        public const string MsgErrorFaltaTipoValorEfectivo = "Falta en la configuración el Tipo de Valor EFECTIVO";
        public const string MsgDatosDeFiltroIncompletos = "Datos de Filtro Incompletos";
        public const string MsgInconsistenciaEnDepositos = "Inconsistencia entre Depósitos!";
        public const string MsgImporteYPagosNoCoinciden = "El Total a Pagar NO coincide con el Total Ingresado!";
        /// <summary>
        /// The label goes after "Número". A numeric value through the object overload is converted
        /// with the current culture and needs no other handling.
        /// </summary>
        public const string MsgErrorSecuenciaDeNumero = "Hay un error en la secuencia del Número {0}";
        public const string MsgClienteNoCargado = "Cliente no Cargado";
        public const string MsgClienteInexistente = "Cliente Inexistente";
        public const string MsgClienteInexistenteBaja = "Cliente Inexistente o Dado de Baja";
        public const string MsgClienteOrigenNoCargado = "Cliente Origen no Cargado";
        public const string MsgProblemasEnCteSeleccOCteOrigen = "Problemas en Cliente Seleccionado o Cliente Origen";
        public const string MsgClienteGrupoNoCargado = "Cliente / Grupo no Cargado";
        public const string MsgSucursalNoCargada = "Sucursal no Cargada";
        public const string MsgSucursalNoCargadaCliente = "Sucursal no Cargada en default del Cliente";
        public const string MsgTipoDeFacturaNoCargado = "Tipo de Factura no Cargado";
        public const string MsgConceptosComprobanteNoCargado = "Concepto Comprobante no Cargado";
        public const string MsgCondicionesDePagosNoCargada = "Condición de Pago no Cargada";
        public const string MsgCondicionesDePagosNoCargadaCliente = "Condición de Pago no Cargada en el default del Cliente";
        public const string MsgListaDePreciosNoCargada = "Lista de Precios no Cargada";
        public const string MsgTipoRelacionComprobNoCargada = "Tipo de Relación de Comprobante no Cargada";
        public const string MsgSeleccioneComprobDeUnSoloCliente = "Debe seleccionar comprobantes de un solo cliente";
        /// <summary>
        /// {0} is a date placed after "el". The bool overload with isDateTimeFormat true removes
        /// only the fixed type name and trims, so a label like "10/05 10:30" keeps its colon. The
        /// default path would show "10/05 1030".
        /// </summary>
        public const string MsgSeleccioneComprobantesPago = "Seleccione los comprobantes a ser abonados el {0}";
        public const string MsgSeleccioneComprobanteTraza = "Seleccione el comprobante a trazar!";
        public const string MsgSeleccionePorProducto = "Para generar directamente la orden de compra, debe seleccionar los productos en lugar de las monodrogas!";
        public const string MsgErrorCantidadCero = "Hay uno o más renglones con Cantidad Cero. Verifique!";
        public const string MsgErrorPrecioCero = "Hay uno o más renglones con Precio Cero. Verifique!";
        /// <summary>
        /// Two quantities, the maximum first and the available amount second.
        /// GetMessage(MsgCantidadMaxSuperada, 24, 10) gives "...supera el max. asignado de 24 uds.
        /// Disponible 10 uds.".
        /// </summary>
        public const string MsgCantidadMaxSuperada = "La Cantidad ingresada supera el max. asignado de {0} uds. Disponible {1} uds.";
        public const string MsgErrorIngParteDescPartida = "Ingrese Parte de la Descripción del Lote";
        public const string MsgErrorTemplateNoEncontrado = "No se encontró el template {0}";
        /// <summary>
        /// The label names the field used in the search. Colons in it are dropped, so a label
        /// written as "Código:" reads "con ese Código!".
        /// </summary>
        public const string MsgErrorLugarEntregaNoEncontrado = "No se encontró ningún Lugar de Entrega registrado con ese {0}!";
        public const string MsgCodigoDuplicado = "El codigo que ingreso es Duplicado no se puede creear.";
        public const string MsgSeleccionClienteDobleCUIT = "Existen más de un Cliente Registrado con el mismo CUIT. ¿Desea seleccionar el Cliente a Imputar el Pago?";
        public const string MsgNotaDeCreditoGeneradaOk = "Nota de Crédito Generada: {0}";
        public const string MsgErrorGenerarNotaDeCredito = "Error al Generar Nota de Crédito: {0}";
        public const string MsgQuestionGenerarNotaDeCredito = "¿Desea Generar N/C por la Diferencia?";
        public const string MsgQuestionGenerarNotaDeCreditoTotal = "¿Desea Generar N/C por el Total?";
        public const string MsgWrnCodigoInexistente = "ATENCION: Código Inexistente!";
        /// <summary>
        /// The difference comes first, then the item. GetMessage(MsgQuestionConfirmarDifControl,
        /// -2, "Producto X") gives "¿Confirma un diferencia de -2 uds. de Producto X?", with the
        /// sign kept from ToString.
        /// </summary>
        public const string MsgQuestionConfirmarDifControl = "¿Confirma un diferencia de {0} uds. de {1}?";
        public const string MsgQuestionReportarFaltanteUnidades = "¿Reportar faltante de unidades de {0}?";
        public const string MsgQuestionConfirmarTotalArqueado = "¿Confirma un total de {0}?";
        /// <summary>
        /// The amount in {0} comes straight from the label text. The surplus, shortfall and
        /// correction texts that follow take the same single amount, so a value formatted once by
        /// the caller can be reused for all three.
        /// </summary>
        public const string MsgWarningSobranteDineroAqueado = "Se registró un SOBRANTE de {0}!";
        public const string MsgWarningFaltanteDineroAqueado = "Se encontró un FALTANTE de {0}!";
        public const string MsgQuestionFaltanteDineroAqueado = "¿Desea CORREGIR el FALTANTE de {0}?";
        public const string MsgInfoDineroAqueadoOk = "El Dinero está CORRECTO!";
        public const string MsgQuestionAprobacionValor = "¿Está seguro de Aprobar este valor por {0}?";
        /// <summary>
        /// Count first, then total. GetMessage(MsgQuestionAprobacionValores, 3, "4500") gives
        /// "¿Está seguro de Aprobar estos 3 valores por 4500?". The rejection and debit-note pairs
        /// below follow the same one-item and two-item layout.
        /// </summary>
        public const string MsgQuestionAprobacionValores = "¿Está seguro de Aprobar estos {0} valores por {1}?";
        public const string MsgQuestionRechazoValor = "¿Está seguro de Rechazar este valor por {0}?";
        public const string MsgQuestionRechazoValores = "¿Está seguro de Rechazar estos {0} valores por {1}?";
        public const string MsgQuestionGenerarNDValor = "¿Está seguro de Generar N/D de este valor por {0}?";
        public const string MsgQuestionGenerarNDValores = "¿Está seguro de Generar N/D de estos {0} valores por {1}?";
        public const string MsgWarningChequesPendientesAprobacion = "ATENCION: Los cheques quedan pendiente de Aprobación para ser imputados!";
        public const string MsgWarningValoresSinRecibo = "Los valores seleccionados no poseen Recibo asociado!";
        public const string MsgWarningRegistroYaAsociado = "El registro ya se encuenta asociado!";
        public const string MsgWarningRegistroNoAsociado = "El registro NO se encuenta asociado!";
        public const string MsgWarningRegistroNoRegistrado = "El registro no se encuenta registrado!";
        /// <summary>
        /// One item, the thing to unlink. Its "Qst" twin higher up uses the same {0} layout, so
        /// either one formats the same label the same way.
        /// </summary>
        public const string MsgQstDesasociarRegistro = "¿Desea Desasociar {0}?";
        public const string MsgConcStkNoCoincide = "Selecciono un Concepto que no Carga Stock y Ud. Selecciono Carga de Stock! ¿Continúa?";
        public const string MsgQuestionCambiarCliente = "Esta seguro de cambiar el cliente? Perderá los items cargados.";
        public const string MsgTipoDeComprobanteNoCargadoEnTF = "Tipo de Comprobante no Cargado en Tipo Fac.";
        public const string MsgCierreComprobanteNoCargadoEnTF = "Cierre de Comprobante no Cargado en Tipo Fac.";
        public const string MsgNumeradorNoCargadoEnFacTipo = "Numerador no Cargado en Tipo Fac.";
        public const string MsgTipoMonedaNoCargadoEnFacTipo = "Tipo de Moneda no Cargado en Tipo Fac.";
        public const string MsgTipoDeMonedaInexistente = "Tipo de Moneda Inexistente";
        public const string MsgTipoDeFacturaInexistente = "Tipo de Factura Inexistente";
        public const string MsgTipoDeComprobanteInexistente = "Tipo de Comprobante Inexistente";
        public const string MsgCierreComprobanteInexistente = "Cierre de Comprobante Inexistente";
        public const string MsgConceptosTiposComprobanteInexistente = "Concepto Comprobante Inexistente";
        public const string MsgCondicionesDePagosInexistente = "Condición de Pago Inexistente";
        public const string MsgCondicionesDePagosPlazoSuperior = "Plazo de Pago Superior al Establecido!";
        public const string MsgCondicionesDePagosBloqueada = "Bloqueado por Condición de Pago!";
        public const string MsgTipoRelacionComprobInexistente = "Tipo de Relación de Comprobante Inexistente";
        public const string MsgTipoCompAgruInvalSegunSelResult = "Tipo de Comprobante Agrupador Inválido según Selección Resultante";
        public const string MsgErrorNecesitaAutorizacion = "La Operación necesita de Autorización";
        /// <summary>
        /// The label is the amount of the credit balance. The text opens with no "¿", so the result
        /// ends with "?" only.
        /// </summary>
        public const string MsgQuestionSaldoFavor = "Esta seguro de registrar un saldo a favor de {0}?";
        public const string MsgErrorTicketAnulado = "El Ticket ya se encuentra Anulado!";
        public const string MsgFacturacionBloqueada = "Facturación Bloqueada por atraso en el Pago";
        public const string MsgTomaPedidoBloqueada = "Toma de Pedido Bloqueada por atraso en el Pago";
        /// <summary>
        /// {0} follows "Proceso". With a null label, the template is returned with the braces
        /// showing.
        /// </summary>
        public const string MsgCancelaProceso = "Se Cancela Proceso {0}";
        public const string MsgCancelaProcesoPorOperador = "Proceso Cancelado por el Operador!";
        public const string MsgInconsisOperaEnTipoMovEInverso = "Inconsistencia de Operación entre Tipo de Movimiento y su Inverso";
        public const string MsgProductoNoEncontrado = "El Producto NO fue encontrado!";
        public const string MsgProductosNoSeleccionados = "Productos no Seleccionados";
        public const string MsgQuestionCancelarPagos = "¿Seguro de cancelar los pagos registrados?";
        public const string MsgQuestionCancelarEntrega = "¿Seguro de Cancelar Entrega?";
        public const string MsgWrnCancelarEntregaComprobAsociado = "Esta Entrega tiene un Comprobante Asociado!";
        public const string MsgQuestionAbonaEnEfectivo = "¿Cancela el pago en Efectivo?";
        public const string MsgClienteDeshabilitado = "El Cliente se encuentra Deshabilitado. Habilite el Cliente para realizar la operación!";
        public const string MsgfaltaConfigReporte = "Falta la Configuración de Reporte de Impresión!";
        public const string MsgErrorSupera50Cheques = "No se pueden imprimir mas de 50 cheques";
        /// <summary>
        /// "%" carries no meaning for String.Format, so "{1}%" prints the second label followed by
        /// a percent sign. GetMessage(MsgErrorRenglonBajoRentaMinima, "Producto X", 15) gives
        /// "Producto X está por debajo de la renta mínima del 15%!".
        /// </summary>
        public const string MsgErrorRenglonBajoRentaMinima = "{0} está por debajo de la renta mínima del {1}%!";
        /// <summary>
        /// One item immediately followed by a literal percent sign. A decimal such as 12.5m turns
        /// into text with the current culture's decimal separator before the "%" is appended.
        /// </summary>
        public const string MsgErrorValorBajoRentaMinima = "El importe está por debajo de la rentabilidad mínima del {0}%!";
        public const string MsgErrorValorBajoCosto = "El importe está por debajo del costo del producto!";
        /// <summary>
        /// The label fills the slot before "autorizó". The next text takes one label in the same
        /// position.
        /// </summary>
        public const string MsgAutorizoPrecioBajoCosto = "{0} autorizó precio por debajo del costo!";
        public const string MsgAutorizoCostoValorizBajoCostoUltCompra = "{0} autorizó costo de valorización por debajo del costo de últ. compra!";
        public const string MsgErrorRentaNegativa = "La rentabilidad no pude ser negativa!";
        public const string MsgErrorConexionWs = "Error de conexión al web service!";
        public const string MsgErrorArchivo = "Error al procesar el archivo: {0}";
        public const string MsgProcesoCancelado = "Proceso Cancelado!";
        /// <summary>
        /// Single item between the question marks. The numbered sibling on the next line carries no
        /// item, so labels passed to it are ignored.
        /// </summary>
        public const string MsgValidaAnulacion = "¿Se Anulará {0}?";
        public const string MsgValidaAnulacion1 = "¿Se Anulará el Comprobante?";
        /// <summary>
        /// The trailing space after the item belongs to the text and is kept, because
        /// ReplaceAndTrim trims only the labels. GetMessage(MsgAnulaCompConProblemas, 77) ends
        /// "Pedido Nro 77 ".
        /// </summary>
        public const string MsgAnulaCompConProblemas = "¿Anula el Comprobante con Problemas? - Pedido Nro {0} ";
        public const string MsgErrorDeTipoDeDatoEnTipoDeDoc = "Error de Tipo de Dato en Tipo de Documento";
        public const string MsgErrorDeTipoDeDatoEnDoc = "Error de Tipo de Dato en Documento";
        public const string MsgWrnPorcentajeSeCalculara = "ATENCION: El porcentaje de ajuste se calculará en base al costo y el precio de venta!";
        public const string MsgErrorColumnasRepetidas = "ATENCION: Seleccionó columnas repetidas!";
        public const string MsgElValorCambioModifCancelada = "El Valor Cambio, Modificación Cancelada  !!!";
        public const string MsgNoDefinidoElTipoDeEntidad = "No Definido el Tipo de Entidad";
        public const string MsgError_DebeCargarDescripcionesAdicionales = "Error - Debe Cargar Descripciones Adicionales";
        public const string MsgErrFechaInvalida = "Error Fecha Inválida";
        public const string MsgErrorEliminarFechaPasada = "No se puede eliminar un registro con fecha pasada!";
        /// <summary>
        /// The field name is wrapped in literal single quotes. A label that itself contains a colon
        /// loses it, so "Precio:" shows as 'Precio'.
        /// </summary>
        public const string MsgEstaSeguroDeModificar = "¿Seguro de Modificar el Campo '{0}'?";
        public const string MsgError_IvaInvalido = "Error - IVA Inválido";
        public const string MsgError_Inexistente = "Error - IVA Inexistente";
        public const string MsgProductosCortoVto = "INCLUYE PRODUCTOS CON CORTO VENCIMIENTO";
        
        public const string MsgPreRecibosSinCancelar = "ATENCION: El Cliente tiene Pre-Recibos Sin Cancelar. Por favor comuníquese con el Sector de Ctas. Ctes. !!!";
        public const string MsgTipoArchNoIdentificado = "Tipo de Archivo No Identificado o No Definido";
        /// <summary>
        /// The leading and trailing spaces belong to the template and reach the result, since only
        /// labels are trimmed. The texts just below keep their outer spaces in the same way.
        /// </summary>
        public const string MsgErrorDescargaPedidosWebInactiva = " El proceso de descarga de Pedidos Web aparece Inactivo! ";
        public const string MsgWarningDescargaPedidosWebInactiva = " ATENCIÓN: No se descargan Pedidos Web hace más de {0} minutos! ";
        /// <summary>
        /// Two items: a count of orders and a number of minutes.
        /// GetMessage(MsgWarningPedidosWebDesbloqueados, 6, 30) gives " ATENCIÓN: Hay 6 Pedidos
        /// DESBLOQUEADOS hace más de 30 minutos! ", outer spaces included.
        /// </summary>
        public const string MsgWarningPedidosWebDesbloqueados = " ATENCIÓN: Hay {0} Pedidos DESBLOQUEADOS hace más de {1} minutos! ";
        public const string MsgErrorCantidadReasignada = " ATENCIÓN: La Cantidad Reasignada difiere con la Cantidad Original del Renglón ";
        public const string MsgErrorCantidadReasignadaMayor = " ATENCIÓN: La Cantidad Reasignada es Mayor que el Stock de esa Posición ";
        public const string MsgQuestionDenegarValorAprobado = "¿Seguro de DENEGAR un valor APROBADO?";
        public const string MsgEmpleadoFalta = "Falta seleccionar Empleado";
        public const string MsgWrnEmpleadoRepetido = "Empleado ya asignado!";
        /// <summary>
        /// The employee label follows "Empleado". A null label returns the template with "{0}" in
        /// it.
        /// </summary>
        public const string MsgFaltaEmailEmpleado = "Falta Configurar el Email del Empleado {0}";
        public const string MsgErrorIngresoDeFechas = "Error en Ingreso de Fecha/s";
        public const string MsgWrnRenglonNoControlado = "ATENCIÓN: Solo podrá Reportar cuando el renglón este controlado!";
        public const string MsgPreciosListaExistente = "ATENCIÓN: La Lista de Precios ya existe!";
        public const string MsgWrnPorCostoNoAplica = "ATENCIÓN: % de Costo No Aplica para {0}!";
        /// <summary>
        /// The amount follows "de" and is followed by "!". The maximum text below has the same
        /// layout, and the profit text after it appends "%" to its item.
        /// </summary>
        public const string MsgPedidoTotalMin = "El pedido está por debajo del Importe Mínimo de {0}!";
        public const string MsgPedidoTotalMax = "El pedido está por arriba del Importe Máximo de {0}!";
        public const string MsgPedidoRentaMin = "El pedido está por debajo de la Renta Mínima de {0}%!";
        public const string MsgWrnItemSinUnidMinVta = "ATENCIÓN: {0} sin Unid.Min.Vta. definidas!";
        /// <summary>
        /// Three items: the quantity, the item, and the minimum unit.
        /// GetMessage(MsgWrnItemNoMultiploUnidMinVta, 7, "Producto X", 6) gives "ATENCIÓN: 7 uds de
        /// Producto X no es múltiplo de 6 uds Min.Vta. definidas!".
        /// </summary>
        public const string MsgWrnItemNoMultiploUnidMinVta = "ATENCIÓN: {0} uds de {1} no es múltiplo de {2} uds Min.Vta. definidas!";
        /// <summary>
        /// The label is a number of months. GetMessage(MsgNohayStockPorVencer, 3) gives "No hay
        /// stock por vencer los próximos 3 meses!".
        /// </summary>
        public const string MsgNohayStockPorVencer = "No hay stock por vencer los próximos {0} meses!";
        public const string MsgWrnDebeSeleccionarComprobantes = "Debe seleccionar las facturas a cancelar!";
        public const string MsgWrnDebeSeleccionarValores = "Debe seleccionar los valores a aplicar!";
        public const string MsgErrorConexionBD = "Error de Conexión a Base de Datos. Verifique que el Servidor esté disponible.";
        public const string MsgErrorLimpiarDatos = "Error al limpiar los datos!";
        public const string MsgFaltaConfigEmpresa = "Falta Configuración de Empresa!";
        public const string MsgNoHayComentarios = "No hay Comentarios!";
        public const string MsgProcesoTermimado = "Proceso Terminado!";
        public const string MsgNoHayDatosParaMostrar = "No hay Datos que Mostrar!";
        public const string MsgProcesosEnEjecucionSalir = "Procesos en ejecución, si sigue adelante podrían generarse inconsistencia de datos.";
        public const string MsgProcesosEnEjecucion = "Procesos en ejecución, la aplicación se cerrara automáticamente al finalizar los mismos!";
        public const string MsgQuestionCierreProcesos = "Hay procesos en ejecución, ¿Desea terminar la ejecución de los mismos?";
        public const string MsgProcesoEnEjecucion = "El proceso ya se encuentra en ejecución!";
        public const string MsgAplicacionEnEjecucion = "Esta alicación ya se encuentra en ejecución!";
        public const string MsgIngresePapelImprimir = "Ingrese la hoja para imprimir el formulario!";
        public const string MsgErrorAlAbrir = "Error al Abrir Formulario";
        public const string MsgSeRegistroOK = "Se registro la operación satisfactoriamente!";
        /// <summary>
        /// The parameter name follows "configuración". Extra labels beyond the first are ignored,
        /// since the text has only {0}.
        /// </summary>
        public const string MsgFaltaParamConfig = "Falta el parametro de configuración {0}";
        public const string MsgErrorAlImprimir = "Error al Imprimir Documento";
        public const string MsgErrorCargarEvento = "Error al Cargar Evento {0}";
        // Msg ingreso al sistema
        public const string MsgErrorUsuario = "El Usuario No se encuentra registrado!";
        public const string MsgErrorPassword = "El Password es Incorrecto!";
        public const string MsgErrorUsuarioPassword = "El Usuario y/o Password son incorrectos";
        public const string MsgErrorUsuarioExistente = "El Usuario ya está registrado. Por favor cambie el User Name.";
        public const string MsgProcedimientoNoRealizado = "Procedimiento no Realizado!";
        public const string MsgProcedimientoRealizado = "Procedimiento Realizado Satisfactoriamente!";
        /// <summary>
        /// One item appended after "Configurar". A missing label shows "Falta Configurar {0}"
        /// verbatim.
        /// </summary>
        public const string MsgFaltaConfiguracion = "Falta Configurar {0}";
        public const string MsgQuestionGuardarDatosFactCliente = "¿Desea Guardar los datos de facturación del Cliente?";
        /// <summary>
        /// The item comes after the question mark, so any detail is shown after the question. With
        /// a null label, the text ends in literal braces.
        /// </summary>
        public const string MsgQuestionCancelaOperacion = "¿Cancela Operación? {0}";
        public const string MsgQuestionOrigenEntrega = "¿Imprime Reporte de Origen? Cancelar, Imprime Reporte de Entrega";
        public const string MsgPedidoGeneradoOk = "El Pedido fue Procesado Satisfactoriamente!";
        public const string MsgPedidosEnviadosOk = "Los Pedidos fueron Enviados Exitosamente!";
        public const string MsgPresupuestosEnviadosOk = "Los Presupuestos fueron Enviados Exitosamente!";
        public const string MsgDatosEnviadosOk = "Los Datos fueron Enviados Exitosamente!";
        public const string MsgPedidosYaEnviado = "El Pedido ya se encuentra enviado!";
        public const string MsgPedidosEnviadosError = "Error al Enviar Pedido! Por favor intentelo nuevamente o comuniquese con un administrador.";
        public const string MsgPresupuestosEnviadosError = "Error al Enviar Presupuesto! Por favor intentelo nuevamente o comuniquese con un administrador.";
        public const string MsgNuevaVersionActualizada = "Una nueva versión fue descargada, por lo cual se va a actualizar esta terminal!";
        public const string MsgNuevaVersionEncontrada = "Una nueva versión fue encontrada, por lo cual se va a actualizar esta terminal!";
        public const string MsgSistemaActualmenteActualizado = "El sistema se encuentra actualmente actualizado!";
        /// <summary>
        /// New version first, installed version second. Version text with dots, such as "2.5.1",
        /// passes ReplaceAndTrim unchanged because only colons and the fixed type name are removed.
        /// </summary>
        public const string MsgQuestionActualizarVersion = "Hay una nueva versión {0} usted tiene {1} ¿Confirma actualizar?";
        public const string MsgEsteProcesoPuedeDemorarse = "Este proceso puede demorarse varios minutos. Por favor aguarde a que termine de ejecutarse!";
        public const string MsgAnteriorVersionEncontrada = "Su Pc cuenta con una versión anterior a la instalada. Se Cancela Ejecución. Si no se actualiza en la proxima ejecución llame a la Mesa de Ayuda!";
        public const string MsgProblemasControlDeVersion = "Su Pc cuenta con una versión que no coincide con la instalada. Consulte a Soporte Técnico!";
        public const string MsgQuestionContinua = "¿Continuar?";
        public const string MsgErrorAlCargarNumerador = "Error al cargar numerador de comprobante!";
        public const string MsgQuestionCierreSistema = "¿Está Seguro de Cerrar el Sistema?";
        public const string MsgAppConfigUpdated = "El archivo de Configuración fue actualizado! Vuelva a ejecutar la aplicación por favor.";
        public const string MsgQuestionQuitarAccesoDirecto = "El Acceso Directo Ya Existe. ¿Desea Quitarlo?";
        public const string MsgNoAltaAccesoDirecto = "El Acceso Directo No se puede dar de Alta";
        public const string MsgConfigurandoAccesoReinicie = "Configurando Acceso... Vuelva a Iniciar el sistema.";
        public const string MsgQuestionRestartSync = "¿Seguro de Reiniciar el Proceso Sync?";
        public const string MsgAvisoCorridaIncorponacionIIBB = "No se Olvide de incorporar los Padrones de IIBB";
        public const string MsgDatosActualizadosOk = "Los Datos fueron Actualizados Satisfactoriamente!";
        /// <summary>
        /// The error detail fills {0}. Its colons are removed, and the colon already in the
        /// template stays.
        /// </summary>
        public const string MsgDatosActualizadosError = "Error al actualizar los datos: {0}";
        public const string MsgActualizacionDbOk = "Se ejecutó una actualización de base de datos Satisfactoriamente!";
        public const string MsgParametrizacionNoDesarrollada = "Parametrización no Desarrollada";
        public const string MsgErrorLosIngresosNoSonManuales = "Error - Los Ingresos no son Manuales";
        public const string MsgErrorLosCostosNoSonManuales = "Los Costos NO son Modificados Manualmente";
        public const string MsgProcesoFinalizado = "Proceso Finalizado Salisfactoriamente!";
        public const string MsgProcesoConcluido = "<<< Proceso Concluido >>>";
        public const string MsgBloqueConErrores = "<<< Bloque Con Errores >>>";
        public const string MsgFaltaCarpetaInstalacion = "Falta la Carpeta de Instalación {0}";
        public const string MsgFaltaArchivoInstalacion = "Falta el Archivo de Instalación {0}";
        /// <summary>
        /// Same layout as the update error above: a fixed prefix with a colon, then the cleaned
        /// detail.
        /// </summary>
        public const string MsgErrorConexion = "Se produjo un error de conexión: {0}";
        public const string MsgFaltaGenerar = "Falta Generar {0}";
        public const string MsgFaltaCarpeta = "Falta la Carpeta ";
        public const string MsgFaltaArchivo = "Falta el Archivo ";
        public const string MsgFaltaSeleccionarArchivo = "Falta Seleccionar el Archivo ";
        public const string MsgNoSePuedeGenerarPedidoBloqueado = "El Cliente está Bloqueado!";
        public const string MsgNoSePuedeGenerarPedidoNoHabilitado = "Verificar el Crédito del Cliente!";
        public const string MsgPedidoWebBloquueado = "Pedido Web Bloqueado para su revisión!";
        /// <summary>
        /// A list of numbers has to arrive as one label, for example a comma-joined string. Commas
        /// pass through ReplaceAndTrim unchanged.
        /// </summary>
        public const string MsgNrosPedidosGenerados = "Pedidos Generados: {0}";
        public const string MsgNrosPedidoGuardado = "Pedido Guardado Nro: {0}";
        public const string MsgNrosPedidoReservado = "Pedido Reservado Nro: {0}";
        /// <summary>
        /// Number first, then the amount after a literal "$". GetMessage(MsgNroPreReciboGenerado,
        /// 120, "3500") gives "Se generó el Pre-Recibo Nro. 120 por $3500". The two texts below use
        /// the same pair.
        /// </summary>
        public const string MsgNroPreReciboGenerado = "Se generó el Pre-Recibo Nro. {0} por ${1}";
        public const string MsgNroPreReciboConNroReciboGenerado = "Se generó un Pre-Recibo con Nro. Recibo {0} por ${1}";
        public const string MsgNroPreReciboModificado = "Se modificó el Pre-Recibo Nro. {0} por ${1}";
        public const string MsgNrosOrdenesComprasGeneradas = "Nros. de OC Generadas: {0}";
        /// <summary>
        /// {0} is a date. Through the default path, any colons in its time part are stripped, while
        /// the bool overload with isDateTimeFormat true keeps them.
        /// </summary>
        public const string MsgQuestionRestoreBackup = "¿Seguro de Restaurar el Backup del {0}? La información actual se reemplazará con estos datos.";
        public const string MsgQuestionSeleccioneCarpeta = "Seleccione la carpeta donde descargar el archivo...";        
        public const string MsgEmpleadoNoHabiliAOperacion = "Empleado No Habilitado a realizar dicha Operación";
        /// <summary>
        /// Only braces form items, so "$1" is literal text and not a reference to a second label.
        /// GetMessage(MsgTotalPedidoMenorAUno, "Central") ends "...Menor a $1".
        /// </summary>
        public const string MsgTotalPedidoMenorAUno = "El Total del Pedido del Depósito {0} No puede ser Menor a $1";
        public const string MsgWarningEstadoExpNoPROVISORIO = "No es posible editar Estado de Expedición No PROVISORIO";
        public const string MsgErrorEstadoEnProcesoExp = "El Pedido se encuentra en Proceso de Expedición!";
        public const string MsgQuestionEstadoEnProcesoExp = "El Pedido se encuentra en Proceso de Expedición! ¿Desea Facturarlo de todos modos?";
        public const string MsgErrorUsrNoHabilitado = "Usuario no Habilitado para realizar dicho proceso";
        /// <summary>
        /// The removed value sits inside literal quotes. A value with a colon, such as a time,
        /// loses that colon on the default path.
        /// </summary>
        public const string MsgEliminoDato = "Eliminó '{0}'";
        public const string MsgCambioDato = "Cambió '{0}' por '{1}'";
        /// <summary>
        /// Three items: the field, the old value, the new value. GetMessage(MsgCambioDatoRegistro,
        /// "Precio", "10", "12") gives "Cambió Precio de '10' por '12'".
        /// </summary>
        public const string MsgCambioDatoRegistro = "Cambió {0} de '{1}' por '{2}'";
        /// <summary>
        /// Three items with a literal "%" after the first two. GetMessage(MsgAsignoPorcDtoPara, 5,
        /// 10, "Cliente X") gives "Asignó 5% dto. 10% max. para Cliente X". The "Quitó" text below
        /// uses the same order.
        /// </summary>
        public const string MsgAsignoPorcDtoPara = "Asignó {0}% dto. {1}% max. para {2}";
        public const string MsgQuitóPorcDtoPara = "Quitó {0}% dto. {1}% max. para {2}";
        public const string MsgSoloConsulta = "Solo Consulta de dicha Ficha. No tiene Permisos para Modificar";
        public const string MsgSoloDireccionEntrega = "Solo Actualiza Dirección de Entrega";
        public const string MsgControlarFechasAlerta = "ATENCION: Controlar Estados de Alerta!!!";
        public const string MsgControlarEstadoServidor = "ATENCION: Controlar Estado del Servidor!!!";
        /// <summary>
        /// {0} is a clock time. With the bool overload and isDateTimeFormat true, "22:00" keeps its
        /// colon. Through the default overloads, it becomes "2200".
        /// </summary>
        public const string MsgReinicioSistema = "ATENCION: El Sistema se Cerrará a las {0}!!! Espere al menos 5 min antes de volver a Conectarse...";
        public const string MsgReinicioSyncApp = "ATENCION: El Proceso de Sync se está reiniciando... Espere unos minutos y vuelva a Consultar!!!";
        public const string MsgQuestionKillBlochindSessions = "¿Desea eliminar las sesiones bloqueantes?";
        public const string MsgQuestionCtlFinalizadoOk = " Se Completarán las Cantidades Controladas Automáticamente. ¿Control de Pedido Ok?";
        public const string MsgQuestionCompletarCantidades = "¿Desea cargar las Cantidades Faltantes como Recibidas automáticamente?";
        /// <summary>
        /// One count. Its sibling below, for overdue tasks, uses the same single item.
        /// </summary>
        public const string MsgNuevasTareasAsignadas = "Usted Tiene {0} Nuevas Tareas Asignadas!";
        public const string MsgTareasVencidas = "Usted Tiene {0} Tareas Vencidas!";
        public const string MsgWrnVtoPartidasDiferentes = "ATENCION: VTO de Partida Diferente!";
        public const string MsgWrnProductosVencidos = "ATENCION: Contiene Productos VENCIDOS!";
        public const string MsgWrnProductosPVPCero = "ATENCION: Revise el Importe de {0}!";
        public const string MsgArchGeneradoOK = "Archivos Generados OK. El la ubicación {0}";
        /// <summary>
        /// Quantity, old cost, new cost, in that order. GetMessage(MsgCantidadCambioDeCosto, 50,
        /// "100", "95") gives "A las 50 uds. se cambia el Costo del producto de 100 por 95.".
        /// </summary>
        public const string MsgCantidadCambioDeCosto = "A las {0} uds. se cambia el Costo del producto de {1} por {2}.";
        public const string MsgCostosDesactualizados = "ATENCIÓN: Tiene costos desactualizados! Si desea continuar se actualizarán automáticamente o revise los Costos señalizados con bandera...";
        /// <summary>
        /// The label becomes the warning body between "ATENCION:" and the question. Its colons are
        /// removed, while the template's own colon stays.
        /// </summary>
        public const string MsgQuestionContinuar = "ATENCION: {0} ¿Continúa?";
        public const string MsgSucursalInexistente = "Sucursal Inexistente";
        public const string MsgPreciosListaInexistente = "Listas de Precios Inexistentes";
        public const string MsgSeGeneroRegistro = "Se Genero registro en {0}";
        public const string MsgFechaSistemaNula = "Fecha del sistema nula, para seteo de fecha del sistema de parámetro";
        public const string MsgProblemasGeneracionRetencion = "Problemas con la generación de la Retención...!";
        public const string MsgNumeradorInexistente = "Numerador Inexistente";
        public const string MsgValoresNumeradorNulos = "Valores de numerador o incremento nulo";
        public const string MsgNumeradorCompleSinRetorno = "Numerador Completo sin Retorno";
        public const string MsgElValorDelNumeradorCambioActCancel = "El Valor del Numerador Cambio - Actualización Cancelada";
        public const string MsgNoAutorizModifNumeradoresEnToma = "No Autorizado a Modificar Numeradores en la Toma de Pedidos";
        public const string MsgLicenciaActualizadaOk = "Licencia Actualizada Correctamente!";
        public const string MsgLicenciaInvalida = "Hubo un problema para activar su Licencia! Comuníquese con su proveedor.";
        public const string MsgLicenciaException = "Hubo un problema para validar su Licencia! Comuníquese con su proveedor.";
        public const string MsgRetencionInexistente = "Retención Inexistente!";
        public const string MsgRetencionSujetoExento = "Sujeto Exento de Retención!";
        public const string MsgRetencionPorDebajoDelMin = "Retención por debajo del mínimo imponible!";
        public const string MsgRetencionTipoContribNoValido = "Tipo de Contribuyente No Válido para realizar retención!";
        public const string MsgRetencionBaseImpMenorAlMin = "La Base Imponible esta por debajo del Mínimo de la Retención!";
        public const string MsgQuestionCierreFiscal = "¿Desea realizar el cierre de la jornada fiscal Z?";
        public const string MsgErrFiscal_ComprobanteVacio = "Error Imp.Fiscal - Comprobante Vacio";
        public const string MsgErrFiscal_TipoContribNoIdent = "Error Imp.Fiscal - Tipo de Contribuyente no Identificado";
        public const string MsgErrFiscal_ClienteNoIdent = "Error Imp.Fiscal - Cliente no Identificado";
        public const string MsgErrFiscal_ClienteNoEncontrado = "Error Imp.Fiscal - Cliente no Encontrado";
        public const string MsgErrFiscal_TipoDocInvalidoEnCte = "Error Imp.Fiscal - Tipo Doc. Inválido en Cliente";
        public const string MsgErrFiscal_SucInvalidaEnComprob = "Error Imp.Fiscal - Sucursal Inválida en Comprobante";
        public const string MsgErrFiscal_SucInexistente = "Error Imp.Fiscal - Sucursal Inexistente";
        public const string MsgErrFiscal_TipoFactInvalidoEnComprob = "Error Imp.Fiscal - Tipo Fact Inválido en Comprobante";
        public const string MsgErrFiscal_TipoFactInexistente = "Error Imp.Fiscal - Tipo Fact Inexistente";
        public const string MsgErrFiscal_ProdConCantCero = "Error Imp.Fiscal - Productos con Cantidad Cero";
        public const string MsgErrFiscal_ProdConImpCero = "Error Imp.Fiscal - Productos con Importe Cero";
        public const string MsgErrFiscal_ProdConCodIvaInvalido = "Error Imp.Fiscal - Productos con Código de IVA Inválido";
        public const string MsgErrFiscal_IvaInvalido = "Error Imp.Fiscal - IVA Inválido";
        public const string MsgErrFiscal_TipoComprobFiscalInvalido = "Error Imp.Fiscal - Tipo Comprob Fiscal Inválido";
        public const string MsgErrFiscal_ImporteInvalido = "Error Imp.Fiscal - Importe Inválido";
        public const string MsgErrFiscal_DetallesSinIva = "Error - Detalles Sin IVA";
        public const string MsgErrCompFiscal_RetornoEntidadInvalido = "Error al Obtener Comprobante Fiscal - Retorno Entidad Inválido";
        public const string MsgErrCompFiscal_ComprobanteEnEntidadInvalido = "Error al Obtener Comprobante Fiscal - Comprobante en Entidad Inválido";
        public const string MsgErrFiscal_ErrorControlStatusFiscal = "*** Error Fiscal - en Control de Status Fiscal ***";
        public const string MsgErrFiscal_ErrorControlEstadoCUIT = "*** Error Fiscal - en Control de Estado del CUIT ***";
        public const string MsgErrFiscal_ErrorControlImporte = "*** Error Fiscal - en Control de Importe ***";
        public const string MsgErrFiscal_ErrorControlResponsable = "*** Error Fiscal - en Control de Tipo de Responsable ***";
        public const string MsgErrFiscal_ErrorControlTipoComprob = "*** Error Fiscal - en Control de Tipo de Comprobante ***";
        public const string MsgWrnFaltanValores = "Cargue los valores con los que cancela!";
        public const string MsgComprobValoresCobranzas = "No se seleccionaron comprobantes ni valores";
        public const string MsgComprobSinValoresCobranzas = "No se seleccionó ningún valor o nota de credito a aplicar";
        public const string MsgNCSelecSinComprobantes = "Notas de credito seleccionadas sin comprobantes a cancelar";
        public const string MsgQuestionValorSinImputarCobranzas = "¿Desea ingresar el/los valore/s ingresados sin imputar a ningún comprobante?";
        public const string MsgTipoValorInvalido = "Tipo de Valor Inválido";
        public const string MsgClienteNoCargadoValor = "Cliente no Cargado en Valor";
        public const string MsgClienteInvalidoValor = "Cliente Inválido en Valor";
        public const string MsgUnClientePorImputacion = "Un solo Cliente por Proceso de Imputación";
        public const string MsgMalRegSaldoAPagarDeudor = "Problemas en la Registración del Saldo a Pagar";
        public const string MsgMalRegSaldoAUtilValorDeudor = "Problemas en la Registración del Saldo a Utilizar Valor";
        public const string MsgMalImpACancelarDeb = "Importe a Cancelar de Débitos Fuera de Rango";
        public const string MsgMalImpACancelarCre = "Importe a Cancelar de Créditos Fuera de Rango";
        public const string MsgMalImpAImputarVal = "Importe a Imputar de Valores Fuera de Rango";
        public const string MsgValTipoInvalido = "Valor Tipo Inválido";
        public const string MsgValTipoInexistente = "Valor Tipo Inexistente";
        public const string MsgValTipoNoCreaAutomValor = "Valor Tipo no Contemplado en Creación Automática de Valor";
        public const string MsgComprobanteInvalido = "Comprobante Inválido - Cancel Automática de Comprobantes";
        public const string MsgClienteInvalido = "Cliente Inválido - Cancel Automática de Comprobantes";
        public const string MsgSucursalInvalida = "Sucursal Inválida - Cancel Automática de Comprobantes";
        public const string MsgCajaDefecNoCargParaCancelAutom = "Caja por Defecto no Cargada para Cancelaciones Automáticas";
        public const string MsgCompACancelEnFormaDerivadaInex = "Comprobante a Cancelar en Forma Derivada Inexistente";
        public const string MsgDeuACancelEnFormaDerivadaInex = "Deuda a Cancelar en Forma Derivada Inexistente";
        public const string MsgMalCteEnCompACancelEnFormaDerivada = "Mal Cliente en Comprobante a Cancelar en Forma Derivada";
        public const string MsgTipoValACancelEnFormaDerivadaInex = "Tipo de Valor a Cancelar en Forma Derivada Inexistente";
        public const string MsgTipoValAgrupACancelEnFormaDerivadaInvalido = "Tipo de Valor Agrupador a Cancelar en Forma Derivada Inválido";
        public const string MsgImputacionDerivadaADesimputarInex = "Imputación Derivada a Desimputar Inexistente";
        public const string MsgDeudaEnImputacionDerivadaADesimputarInex = "Deuda En Imputación Derivada a Desimputar Inexistente";
        public const string MsgFecADepMayorFecEmis = "No Pueden ser Iguales la Fecha de Depósito debe ser Mayor a la Fecha de Emisión";
        public const string MsgFecADepMayorUnAnioFecEmis = "La Fecha de Depósito Supera a 1 año a la Fecha de Emisión";
        /// <summary>
        /// The label is the period by which the date exceeds the issue date. The neighbouring date
        /// texts have no items.
        /// </summary>
        public const string MsgFecAAcredMayorFecEmis = "La Fecha a Acreditar Supera {0} a la Fecha de Emisión";
        public const string MsgProveedorNoCargado = "Proveedor no Cargado";
        public const string MsgProveedorNoCargadoValor = "Proveedor no Cargado en Valor";
        public const string MsgProveedorInvalidoValor = "Proveedor Inválido en Valor";
        public const string MsgProveedorInvalidoEnOP = "Proveedor Inválido en Orden de Pago";
        public const string MsgOPInvalida = "Orden de Pago Inválida";
        public const string MsgUnProveedorPorImputacion = "Un solo Proveedor por Proceso de Imputación";
        public const string MsgMalImpAImputarValOP = "Importe a Imputar de Valores Fuera de Rango. No se puede generar Pagos Varios";
        public const string MsgErrorNoSeGeneroCaja = "No se Generó Caja";
        public const string MsgErrorNoSeGeneroCajaProvPC = "No se Generó Caja - Problemas en Proveedor/Caja";
        public const string MsgErrorNoSeGeneroCajaProvCC = "No se Generó Caja - Problemas en Cliente/Caja";
        public const string MsgErrorNoSeGeneroBanco = "No se Generó Banco";
        public const string MsgComprobValoresDesimputa = "No se seleccionaron OP ni Comprobantes ni Valores para desimputar";
        /// <summary>
        /// Two items side by side: a count and what was selected. GetMessage(MsgDesimputacion, 3,
        /// "Valores") gives "Se seleccionaron 3 Valores".
        /// </summary>
        public const string MsgDesimputacion = "Se seleccionaron {0} {1}";
        public const string MsgErrorSeleccionReimpRecibos = "Para Reimprimir Seleccione Recibos Agrupados";
        public const string MsgErrorNoSeGeneroDesimputacion = "No se Generó Desimputación";
        public const string MsgErrorVueltaAtrasValor = "Problemas con la vuelta atras del Valor";
        public const string MsgErrorNoSeEncontroValorEnRevierte = "No se Encontró Valor en Revierte";
        public const string MsgErrorRetencionesDistPorcentaje = "Se seleccionaron Comprobantes con Porcentajes de Retenciones Distintos...!verifique";
        /// <summary>
        /// One item for the selected operation inside the question marks.
        /// </summary>
        public const string MsgQstDesinputarOperacionSeleccionada = "¿Desinputa la operación {0} seleccionada?";
        public const string MsgErrorValorNCDctoYaGenerado = "Valor Nota de Crédito por Descuento YA Generada";
        public const string MsgErrorNoSeGeneroValorNCDcto = "No se Generó Valor Nota de Crédito por Descuento";
        public const string MsgErrorNoCorrespondeOPconProv = "La OP seleccionada no corresponde con el proveedor seleccionado...!Verifique";
        public const string MsgErrorNoNoDefinidaCPSM = "La Retención CPSM no esta definida en los Parámetros ID=1158 ...!Verifique";
        /// <summary>
        /// The double spaces before "...!Verifique" and the trailing spaces belong to the template
        /// and stay, since trimming applies only to labels.
        /// </summary>
        public const string MsgErrorRetencionNoDefinida = "La Retención {0}. No Definida  ...!Verifique  ";
        public const string MsgErrorRetencionesNoDefinidas = "El Proveoedor No Tiene Retenciones Definidas  ...!Verifique  ";
        public const string MsgErrorFaltaSeleccionarRetencion = "Falta seleccionar la Retención...! Verifique";
        /// <summary>
        /// Five items. Through the string overload, label1 to label5 must all be non-null to reach
        /// the five-argument call. The object overload forwards at most three labels, so {3} fails,
        /// the FormatException is caught, and the raw template is shown.
        /// </summary>
        public const string MsgErrorImputacion = "Existe Diferencias entre lo Imputado: {0} y el registrado: {1} el Importe a Pagar tendría que ser: {2} y es: {3} en el Comprobante Seleccionado {4}";
        public const string MsgErrorSucDeEgresoNoPasada = "Sucursal de Egreso no Pasada";
        public const string MsgErrorConceptoEgresoNoPasado = "Concepto de Egreso no Pasado";
        public const string MsgValorDefectoChequeEstadoEnCarteraInval = "Valor Defecto Cheque Estado En Cartera Inválido";
        public const string MsgValorSeleccChequeEstadoEnCarteraInval = "Seleccionea un Estado En Cartera Válido";
        public const string MsgValorDefectoTipoValorChequeTercPropInval = "Valor Defecto Tipo Valor Cheques Terceros y/o Propios Inválido";
        public const string MsgErrorValorUtilizado = "Error, Valor Utilizado";
        public const string MsgErrorValorConFechaDeEgreso = "Error, Valor con Fecha de Egreso";
        public const string MsgErrorValorYaAcreditado = "Error, Valor Ya Acreditado";
        public const string MsgChequeACambiarEstadoInexis = "Cheque a Cambiar Estado Inexistente";
        public const string MsgProblemasEnNuevoEstadoDeCheque = "Problemas en el Nuevo Estado de Cheque";
        public const string MsgNuevoEstadoDeChequeInexis = "Nuevo Estado de Cheque Inexistente";
        public const string MsgNuevoTipoEstadoChequeInactivo = "Nuevo Tipo de Estado de Cheque Inactivo";
        public const string MsgProblemasConfigBcosChequesDeTerc = "Problemas en Tipos de Mov. de Bancos en Cheques de Terceros";
        public const string MsgProblemasConfigBcosChequesPropios = "Problemas en Tipos de Mov. de Bancos en Cheques Propios";
        public const string MsgProblemasConfigBcosEnEstadosCheques = "Problemas en Tipos de Mov. de Bancos en Tipos Estados de Cheques";
        public const string MsgTipoMovDeBancoConfigInexis = "Tipo de Movimiento de Banco Configurado Inexistente";
        public const string MsgBcoCtaNoCargadosEnCambioEstadoCheque = "Banco/Cuenta no Cargados en Cambio de Estado de Cheque";
        public const string MsgProblemasEnTipoDeMovDeBanco = "Problemas en el Tipo de Movimiento de Banco";
        public const string MsgGeneracionDelEgresoDeshabilitada = "Generación del Egreso Deshabilitada";
        public const string MsgCambioNoAdmitidoEnManejoDeCheques = "Cambio no Admitido en el Manejo de Cheques";
        public const string MsgSoloSeAdmitenOperaDeTipoMovBcoDebeHaber = "Solo se Admiten Operaciones de Tipo de Mov.de Banco Debe o Haber";
        public const string MsgBoletaDepositoNoCargada = "Boleta de Depósito no cargada";
        /// <summary>
        /// Days first, then the computed term. GetMessage(MsgPlazoPagoCalculado, 30, "Vence") gives
        /// "Plazo de Pago 30 días: Vence".
        /// </summary>
        public const string MsgPlazoPagoCalculado = "Plazo de Pago {0} días: {1}";
        /// <summary>
        /// The trailing space after the count is kept in the result.
        /// </summary>
        public const string MsgCantidadTotalDeChequesIngresados = "La Cantidad total de cheques ingresados al Banco son {0} ";
        public const string MsgErrorAlGeneralComprobante = "*** Error al Generar Comprobante";
        public const string MsgErrorNoSePudoGenerarComprobante = "*** Error no se Pudo Generar Comprobante";
        public const string MsgErrorNoSePudoGenerarComprobanteMalRecal = "*** Error no se Pudo Generar Comprobante, Mal Recalculo";
        public const string MsgErrorEstadoComprobante = "ATENCION: Verifique el estado del pedido!";
        public const string MsgFacturaDeRemitoDescStock = "ATENCION: Va a descontar stock 2 veces! ¿Desea cambiar el Concepto?";
        public const string MsgComprobanteNoProvisorio = "Comprobante NO Provisorio";
        public const string MsgComprobanteNoRegistrado = "Comprobante no Registrado";
        public const string MsgComprobInexistente = "Comprobante Inexistente";
        public const string MsgComprobInexisOIncompleto = "Comprobante Inexistente o Incompleto";
        public const string MsgComprobConTotalCero = "Comprobante con Total en Cero";
        public const string MsgComprobNoEncontradoParaGenerar = "Comprobante No Encontrado para Generar";
        public const string MsgSinComprobanteAProcesar = "Sin Comprobante/s a Procesar";
        public const string MsgComprobanteAProcesarInvalido = "Comprobante/s a Procesar Inválido";
        public const string MsgSinDetallesAProcesar = "Sin Detalles a Procesar";
        public const string MsgClienteNoCargadoComprob = "Cliente no Cargado en Comprobante";
        public const string MsgClienteNoEncontrado = "Entidad no Encontrada (Cliente / Proveedor / etc)";
        public const string MsgQuestionGuardaTodo = "¿Seguro de volver a guargar todos los datos?";
        public const string MsgQuestionGuardaComprobante = "¿Desea guardar Comprobante?";
        public const string MsgQuestionGuardaProvisorio = "¿Desea Guardar Provisorio?";
        public const string MsgQuestionGuardaProveedor = "¿Desea Guardar Nuevo Proveedor {0}?";
        /// <summary>
        /// Type first, then number. With only the type supplied, {1} has no argument, and the
        /// caught exception returns the template. The next text shares this two-item layout.
        /// </summary>
        public const string MsgModificaComprobProvisorio = "¿Usted Desea Modificar el Comprob. {0} Nro. {1}?";
        public const string MsgNoModificaComprobNoProvisorio = "No Puede Modificar Comprob. {0} Nro. {1}!";
        public const string MsgPedidoNoProvisorio = "ATENCION: Este Pedido No es PROVISORIO!";
        public const string MsgPedidoNoPedidoDoble = "ATENCION: No se puede generar Pedido Doble, no tiene que tener ningun pedido en la Toma!";
        /// <summary>
        /// The CUIT label fills {0}. Dashes in it pass through unchanged, because only colons and
        /// the fixed type name are removed.
        /// </summary>
        public const string MsgProveedorInexistenteCuit = "Proveedor Inexistente por CUIT = {0})";
        public const string MsgProveedorInexistenteNroCtaAnteProveedor = "Proveedor Inexistente por Nro Cta ante Proveedor = {0})";
        public const string MsgQuestionDescartaGuardarProvisorio = "¿Descarta Pedido?";
        public const string MsgQuestionAnulaPedido = "¿Anula Pedido?";
        public const string MsgQuestionAnulaPedidoSinDetalle = "¿Anula Pedido Sin Detalle ?";
        public const string MsgQuestionGuardaPedidoSinDetalle = "¿Desea Guardar Pedido Sin Detalle?";
        /// <summary>
        /// The order number sits between "Nro" and a trailing space, which is kept.
        /// </summary>
        public const string MsgGuardadoProvisorioObligado = "Guardado Provisorio Obligado - Pedido Nro {0} ";
        public const string MsgImposibleSelecProvisorio_EstaTomado = "Imposible Seleccionar Provisorio, se Encuentra Tomado";
        public const string MsgImposibleSelec_EstaTomado = "Imposible Seleccionar, se Encuentra Tomado";
        /// <summary>
        /// Order first, then who holds it. GetMessage(MsgPedidoTomadoPorUsuario, 901, "Usuario A")
        /// gives "El Pedido 901 está Tomado por Usuario A!".
        /// </summary>
        public const string MsgPedidoTomadoPorUsuario = "El Pedido {0} está Tomado por {1}!";
        public const string MsgImposibleSelecProvisorio_MalUsu = "Imposible Seleccionar Provisorio, Mal Usuario";
        public const string MsgImposibleSelec_MalUsu = "Imposible Seleccionar, Mal Usuario";
        public const string MsgPedidoEnToma = "Imposible Seleccionar Pedido, se Encuentra en Toma";
        public const string MsgRenglonYaControlado = "Renglón ya Controlado!";
        public const string MsgYaControlado = "Pedido ya Controlado";
        public const string MsgYaPreparado = "Pedido ya Preparado";
        public const string MsgPedidosNoGenerados = "No se generaron Pedidos, verifique que haya stock!";
        public const string MsgGenerarComprobante = "¿Desea Generar el Comprobante?";
        /// <summary>
        /// Order number first, then the voucher it was billed as. Both items are required to get
        /// past String.Format.
        /// </summary>
        public const string MsgComprobanteFacturado = "El Pedido {0} está FACTURADO como {1}!";
        public const string MsgPedidoProvisorioLiberado = "Pedido Provisorio Liberado";
        public const string MsgPedidoLiberado = "Pedido fue Liberado Correctamente!";
        public const string MsgNoAutorizadoALiberarPedProvisorios = "No Autorizado a Liberar Pedidos Provisorios";
        public const string MsgNoAutorizadoALiberarPed = "No Autorizado a Liberar Pedidos";
        public const string MsgPedidoProvisorioLibre = "El Pedido Provisorio esta Libre";
        public const string MsgPedidoLibre = "El Pedido esta Libre";
        public const string MsgNoAutorizadoAAutorizarPedSuspendidos = "No Autorizado a Autorizar Pedidos Suspendidos";
        public const string MsgPedidoNoSuspendido = "El Pedido no esta Suspendido";
        public const string MsgPedidoYaAutorizado = "El Pedido ya esta Autorizado";
        public const string MsgQuestionPedidosPendientes = "Aún tiene pedidos pendientes de enviar! ¿Desea cerrar?";
        /// <summary>
        /// What to print fills {0}. The fixed print questions below take no labels.
        /// </summary>
        public const string MsgQuestionImprimir = "¿Desea Imprimir {0}?";
        public const string MsgQuestionImprimirRemito = "¿Desea Imprimir Remito?";
        public const string MsgQuestionImprimirRemito2 = "¿Desea Imprimir Copia de Remito?";
        public const string MsgQuestionImprimirFactura = "¿Desea Imprimir Factura?";
        public const string MsgQuestionImprimirFactura2 = "¿Desea Imprimir Copia de Factura?";
        public const string MsgQuestionImprimirTicket = "¿Desea Imprimir Ticket?";
        public const string MsgQuestionImprimirTicket2 = "¿Desea Imprimir Copia de Ticket?";
        public const string MsgComprobanteAImprimirVacio = "Comprobante a Imprimir Vacio";
        public const string MsgComprobanteAImprimirSinDet = "Comprobante a Imprimir Sin Detalle";
        /// <summary>
        /// The count of pending receipts comes first in the sentence.
        /// </summary>
        public const string MsgQuestionImprimirPreReciboPendientes = "Hay {0} Pre-Recibos Pendientes. ¿Desea Imprimirlos?";
        public const string MsgAcumuladoDeIVAInexistente = "Acumulado de detalle del comprobante por tipo de IVA Inexistente";
        public const string MsgListaClienteDiscrimNula = "Lista generada de ClientesDiscrim de una Entidad determinada Nula";
        public const string MsgClienteDiscrimSinCodPadron = "No se Generó ClientesDiscrim por Falta de Asignación del Padrón";
        public const string MsgImporteVentaCero = "Importe de Venta NO Válido!";
        public const string MsgImporteComprobanteCero = "Importe de Comprobante Cero";
        public const string MsgImporteComprobanteCeroONeg = "Importe de Comprobante Cero o Negativo";
        public const string MsgImporteComprobanteImputado = "Comprobante Imputado total o parcialmente";
        public const string MsgImpFacMayorImpTopeSolicPerm = "Importe de Comprobante Mayor a Importe Tope - Solicitar Autorización";
        public const string MsgWrnVentaSinProdServ = "Venta sin productos ni servicios!";
        public const string MsgImporteValorImputadoCobranza = "Valor Imputado total o parcialmente en una Cobranza";
        public const string MsgImporteValorImputadoPago = "Valor Imputado total o parcialmente en un Pago";
        public const string MsgOperacionFueraPeriodo = "ATENCIÓN: La Operación está Fuera del Periodo ó está mal configurado su Inicio y Cierre!";
        public const string MsgOperacionFechaMayorFecSist = "Fecha mayor a la fecha del sistema";
        public const string MsgOperacionFechaMenorFecSist = "Fecha menor a la fecha del sistema";
        public const string MsgPreReciboCobrado = "El Pre-Recibo ya fue previamente Aplicado a la Cobranza!";
        public const string MsgPreReciboAnulado = "El Pre-Recibo fue previamente Anulado!";
        public const string MsgMalFacTipoEntParcialYDefTipo = "Problemas en Tipo de Factura Entrega Parcial y la Definición de Tipo";
        public const string MsgMalClaveComprobante = "Clave de Comprobante Inválida";
        public const string MsgMalSucursalComprobante = "Sucursal Cargada en Comprobantes Inválida";
        public const string MsgMalClienteComprobante = "Cliente Cargado en Comprobantes Inválido";
        public const string MsgMalTipoFacturaComprobante = "Problemas de Tipo de Factura en Comprobante";
        public const string MsgTipoFactNoCargadoComprobante = "Tipo de Factura No Cargado en Comprobante";
        public const string MsgTipoFactNoCargadoCliente = "Tipo de Factura No Cargado en default del Cliente";
        public const string MsgTipoFactInexistente = "Tipo de Factura Inexistente";
        public const string MsgTipoFactInvalido = "Tipo de Factura Inválido";
        public const string MsgMalConceptoComprobante = "Problemas de Concepto en Comprobante!";
        public const string MsgConceptoNoCargadoEnComprobante = "Concepto No Cargado en Comprobante";
        public const string MsgConceptoNoCargadoEnCliente = "Concepto Default No Cargado en Cliente";
        public const string MsgConceptoComprobanteInexistente = "Concepto de Comprobantes Inexistente";
        public const string MsgConceptoComprobanteNoCargadoProv = "Concepto de Comprobantes NO Cargado en Proveedor";
        public const string MsgConceptoInvalido = "Concepto Inválido";
        public const string MsgMalCondicionPago = "Condición de Pago No Cargada en Comprobante";
        public const string MsgCondicionPagoInexistente = "Condición de Pago Inexistente";
        public const string MsgMalCierreAgrupComprob = "Problemas de agrupador de cierres de facturas en Comprobante";
        public const string MsgMalNumerador = "Problemas de numerador en comprobante";
        public const string MsgMalMoneda = "Problemas de moneda en comprobante";
        public const string MsgMalTipoComprobante = "Problemas de tipo de comprobante en comprobante";
        public const string MsgNoCtaCteYFechaFija = "Seteo incompatible - Comprobantes a Cta Cte y con fecha fija por concepto";
        /// <summary>
        /// The code label fills {0}, and the closing parenthesis after it is literal text.
        /// </summary>
        public const string MsgTipoFactInexistenteTipoComprobCITI = "Tipo de Factura Inexistente por TipoComprobCITI = {0})";
        public const string MsgListaDePreciosCargadaEnCompInval = "Lista de Precios Cargada en Comprobante Inválida";
        public const string MsgMalListaPrecio = "Problemas con la Lista de Precios";
        public const string MsgListaPreciosSinMonedaDefinida = "Lista de Precios sin Moneda Definida";
        public const string MsgTipoFacturaSinMonedaDefinida = "Tipo de Factura sin Moneda Definida";
        public const string MsgMalTipoMoneConListaPrecio = "Problemas con Moneda entre Tipo de Factura y Lista de Precios";
        public const string MsgTipoMonedaNoDefEnTipoFacOListaPre = "Tipo de Moneda no Definido en Tipo de Factura o Lista de Precios";
        public const string MsgErrorMoneda1ConCotYCoef_1 = "Código de Moneda 1 (Moneda Base), debe tener Cotizacion y Coeficiente = 1";
        public const string MsgErrorEnCotizCoefEnMoneSelec = "Problemas en Cotización/Coeficiente en Moneda Seleccionada";
        public const string MsgValorInvalidoDeCotizDeMoneda = "Valor Inválido de Cotización de Moneda";
        public const string MsgValorInvalidoDeCoefDeMoneda = "Valor Inválido de Coeficiente de Moneda";
        public const string MsgMalSucursalDeStock = "Sucursal de Stock Definida Inválida";
        public const string MsgMalDepositoDeStock = "Depósito de Stock Definido, Inválido";
        public const string MsgDepDeStockCargEnCompInval = "Depósito de Stock Cargado en Comprobante Inválido";
        public const string MsgDepositoDeStockNoDefinido = "Depósito de Stock No Definido";
        public const string MsgMalDepositoDeStockAuten = "Depósito de Stock Autenticación Definido, Inválido";
        public const string MsgDepStockNoDefEnSucStock = "Depósito de Stock no Definido en Sucursal de Stock";
        public const string MsgDifEntreSucStockYDep = "Diferencia entre Sucursal de Stock y Depósito";
        public const string MsgProblemasDepItemEnActStkEnLinea = "Problemas de Depósito y/o Item en Act.de Stock En Línea";
        public const string MsgProblemasDepEnActStkEnLinea = "Problemas de Depósito Act.de Stock En Línea";
        public const string MsgProblemasItemEnActStkEnLinea = "Problemas Item en Act.de Stock En Línea";
        public const string MsgProblemasItemStockEnActStkEnLinea = "Problemas de ItemStock en Act.de Stock En Línea";
        public const string MsgMalSucursalComprobDeCtaCte = "Mal Sucursal en Comprobante de Cuenta Corriente";
        public const string MsgMaltipoFactComprobDeCtaCte = "Mal Tipo de Fact en Comprobante de Cuenta Corriente";
        public const string MsgMalTipoCompComprobDeCtaCte = "Mal Tipo de Comprob en Comprobante de Cuenta Corriente";
        public const string MsgMalClienteComprobDeCtaCte = "Mal Cliente en Comprobante de Cuenta Corriente";
        public const string MsgMalAgrupCierreComprobDeCtaCte = "Mal Agrupador Cierre Factura en Comprobante de Cuenta Corriente";
        public const string MsgMalNueradorComprobDeCtaCte = "Mal Numerador en Comprobante de Cuenta Corriente";
        public const string MsgMalMonedaComprobDeCtaCte = "Mal Moneda en Comprobante de Cuenta Corriente";
        public const string MsgMalCptoCompComprobDeCtaCte = "Mal Concepto en Comprobantes en Comprobante de Cuenta Corriente";
        public const string MsgMalCondPagoComprobDeCtaCte = "Mal de Condición de Pago en Comprobante de Cuenta Corriente";
        public const string MsgMalEnvioAControladorComprobDeCtaCte = "Envio a Controlador no Admitido en Comprobante de Cuenta Corriente";
        public const string MsgMalImporteComprobDeCtaCte = "Mal Importe en Comprobante de Cuenta Corriente";
        public const string MsgMalGenDeDeudaComprobDeCtaCte = "Mal Generación de Deuda en Comprobante de Cuenta Corriente";
        public const string MsgComprobanteSinDetalle = "Comprobante sin Detalle";
        public const string MsgComprobanteSinDetalleModCte = "Comprobante sin Detalle, Cambie el Cliente";
        public const string MsgComprobanteSinCierres = "Comprobante sin Cierres";
        public const string MsgComprobanteExistente = "Comprobante Existente";
        public const string MsgComprobanteSinDetalle1 = "NO se registran Items Sin Seleccionar";
        public const string MsgComprobanteSinDetalle2 = "NO se registran Items Seleccionados";
        public const string MsgFaltanPedidosConsolidar = "Seleccione los Pedidos a Consolidar";
        /// <summary>
        /// The field name goes into the middle of the sentence. A null label returns the template
        /// with "{0}" visible.
        /// </summary>
        public const string MsgErrorCampoPedidosConsolidar = "Inconsistencia en el Campo {0} de Pedidos a Consolidar";
        public const string MsgComprobanteSinGastos = "Comprobante sin Conceptos de Gastos Cargados";
        public const string MsgGastosSinImportes = "Conceptos de Gastos Cargados sin Importe";        
        public const string MsgMalSumatoriaImpoConSubTotalCompGtos = "No Coincide Sumatoria de Importes con el SubTotal (Gastos)";
        public const string MsgComprobanteSinSectores = "Comprobante sin Sectores Cargados";
        public const string MsgSectoresSinImportes = "Sectores Cargados sin Importe";
        public const string MsgMalSumatoriaImpoConSubTotalCompSectores = "No Coincide Sumatoria de Importes con el SubTotal (Sectores)";
        public const string MsgComprobanteSinCentroCostos = "Comprobante sin Centros de Costos Cargados";
        public const string MsgCentrosCostoSinImportes = "Centros de Costos Cargados sin Importe";
        public const string MsgMalSumatoriaImpoConSubTotalCompCentrosCosto = "No Coincide Sumatoria de Importes con el SubTotal (Centros Costo)";
        public const string MsgProductosSinImportes = "Productos Cargados sin Importe";
        public const string MsgMalSumatoriaImpoConSubTotalCompProductos = "No Coincide Sumatoria de Importes con el SubTotal (Productos)";
        public const string MsgFechaContabilizaSinValor = "Fecha de Contabilización sin Valor";
        public const string MsgFechaComprobanteSinValor = "Fecha de Comprobante sin Valor";
        public const string MsgMalTipoFact_GenNroComp = "Mal Tipo de Factura - Genera Número de Comprobante";
        public const string MsgMalNumeradorTipoFact_GenNroComp = "Mal Numerador en Tipo de Factura - Genera Número de Comprobante";
        public const string MsgRetNumInvalido_GenNroComp = "Retorno Numerador Inválido - Genera Número de Comprobante";
        public const string MsgMalTipoComp = "Mal el Tipo de Comprobante";
        /// <summary>
        /// The letter fills {0} at the end of the text. A single letter passes ReplaceAndTrim
        /// unchanged.
        /// </summary>
        public const string MsgMalLetraComp = "No corresponde la Letra del Comprobante {0}";
        public const string MsgMalNumeroComprobante = "Mal el Número de Comprobante";
        public const string MsgCUITNoInformado = "CUIT no Informado en este Tipo de Operación";
        public const string MsgTipoContribNoInformado = "Tipo de Contribuyente no Informado en este Tipo de Operación";
        public const string MsgComprobanteAProcInvalido = "Comprobante a Procesar Inválido";
        public const string MsgDetalleAProcInvalido = "Detalle a Procesar Inválido";
        public const string MsgNumeroComprobanteInvalido = "Número de Comprobante Inválido";
        public const string MsgGuidComprobanteInvalido = "Guid de Comprobante Inválido";
        public const string MsgMalTotalVsCierres = "No coincide el Total del comprobantes Vs la sumatoria de los cierres";
        /// <summary>
        /// Customer first, then the day. Passing a DateTime as the second argument of the object
        /// overload strips any colons from its time part.
        /// </summary>
        public const string MsgReciboExistente = "Recibo Existente del Cliente {0} del día {1}";
        public const string MsgReciboInexistente = "Recibo Inexistente!";
        public const string MsgPreReciboInexistente = "Pre-Recibo Inexistente!";
        /// <summary>
        /// The number follows "Nro. OP:". The colon belongs to the template and stays.
        /// </summary>
        public const string MsgAnulacionRecibo = "Se Anulo Recibo Nro. OP: {0}";
        public const string MsgNoAnulacionRecibo = "No se Anulo Recibo por tener Valores Imputados o a Cuenta";
        public const string MsgNoAnulacionReciboInex = "No se Anulo Recibo por Inexistente!";
        public const string MsgConfirmaCambioDeNroRecibo = "Confirma el cambio del Número del Recibo";
        public const string MsgCambioDeNroReciboOK = "Se Cambio el Número del Recibo con Exito!";
        public const string MsgCambioListaPreciosPedSinDetalle = "Cambio Lista de Precios - Pedido sin Detalle";
        public const string MsgCambioListaPreciosPedSinPreListas = "Cambio Lista de Precios - Pedido sin Precios de Lista";
        public const string MsgCambioListaPreciosProdSinPreListas = "Cambio Lista de Precios - Productos sin Precios de Lista";
        public const string MsgPreciosIndivNoModPorProblemasDeLista = "Precios Individuales no Modificados por Problemas de Lista";
        public const string MsgElPedidoNoSeEncuentraCerrado = "Generación Cancelada - El Pedido no se Encuentra Cerrado";
        public const string MsgElComprobanteEstaValidado = "Generación Cancelada - El Comprobante esta Validado";
        public const string MsgElComprobanteEstaGenerado = "Generación Cancelada - El Comprobante esta Generado";
        public const string MsgElComprobanteEstaGuardado = "Generación Cancelada - El Comprobante esta Guardado";
        public const string MsgElComprobanteEstaAnulado = "Generación Cancelada - El Comprobante esta Anulado";
        public const string MsgNoGuardaProviCompGuardadoOGenerado = "Imposible Guardar Provisorio - Comprobante Guardado o Generado";
        public const string MsgErrorCancelarComprobantePendientes = "No se puede Cancelar la Entrega, posee comprobantes Pendientes!";
        public const string MsgErrorCancelarComprobanteFacturados = "No se puede Cancelar la Entrega, posee comprobantes Facturados!";
        public const string MsgNoHabiParaGenAutomComprobantes = "Equipo no Habilitado para Generación Automática de Comprobantes";
        public const string MsgSistemaConfParaFactAutom = "*** ATENCION *** - El Sistema se Encuentra Configurado para Facturar Automaticamente";
        public const string MsgSistemaConfParaFactAutomCont = "*** ATENCION *** - El Sistema se Encuentra Configurado para Facturar Automaticamente - ¿Continuar?";
        public const string MsgEfectoCambioEquipoFactAutom = "Para que los cambios tengan efecto, debe reiniciar su usuario";
        public const string MsgEstadoComprobDefaultInvalido = "Estado de Comprobante Default Inválido - ( 0 y 2 no Permitidos )";
        public const string MsgProblemasAlAnularComprobantePorGuid = "Problemas al Anular Comprobante por Guid";
        public const string MsgErrorComprobanteAnulado = "El Comprobante ya se encuentra Anulado!";
        public const string MsgErrorComprobanteAnuladoOK = "El Comprobante se Anulo OK!";
        public const string MsgComprobanteAAnularNoIdentificado = "Comprobante a Anular no Identificado";
        public const string MsgComprobanteValidadoElect = "Anulado Cancelado - Comprobante Validado Electronicamente";
        public const string MsgComprobanteEmitidoPorControlador = "Anulado Cancelado - Comprobante Emitido por Controlador";
        public const string MsgComprobanteResumenSeAnulaPorResumenes = "Anulado Cancelado - Comprobante Resumen, se Anula por Resumenes";
        public const string MsgComprobanteComponenteDeResumen = "Anulado Cancelado - Comprobante Componente de Resumen";
        public const string MsgComprobanteAAnularConImputaciones = "Comprobante a Anular con Imputaciones";
        public const string MsgImposibleAnularPedidosProvisorios = "Imposible Anular Pedidos Provisorios";
        public const string MsgAnularPedidosProvisorios = "Usted va Anular Pedido Provisorio";
        public const string MsgComprobNoValidoParaImpComoFactura = "Comprobante no Válido para Imprimir/controlar como Factura";
        public const string MsgComprobNoGeneroRegCDCU = "Comprobante NO Generó Registro en tabla Comprobantes_Deudores_Control_Unidades";
        public const string MsgErrorNroComprobanteDuplicado = "Error - Número de Comprobante Duplicado";
        public const string MsgErrorNroComprobanteValidadoDuplicado = "Error - Nro Comprobante Validado Duplicado";
        public const string MsgErrorNroComprobanteNoEncontrado = "Error - Nro Comprobante No Encontrado!";
        public const string MsgNoControlComprobDupTipoComprobInex = "Imposible Controlar Comprobante Duplicado - Tipo Comprobante Inexistente";
        public const string MsgTipoCpteIncorrectoParaRecalSoloRemitos = "Tipo de Comprobante Incorrecto para Recálculo - Solo Remitos o Cerrado Definitivo";
        public const string MsgRecalculoCancelElComprobDebeEstarGenerado = "Recálculo Cancelado - el Comprobante debe estar Generado o Cerrado Definitivo";
        public const string MsgNoSeRegistranDatos = "No se registran datos!";
        public const string MsgNoSeRegistranTareasPend = "No se registran tareas pendientes!";
        public const string MsgNoSeRegistranFaltas = "No se registran comprobante con faltas!";
        /// <summary>
        /// One count; the next text takes its count in the same position.
        /// </summary>
        public const string MsgSeRegistranFaltasConStockProducto = "Se encontraron {0} faltantes registrados con stock disponible de productos!";
        public const string MsgSeRegistranFaltasConStockDrogaExt = "Se encontraron {0} faltantes registrados con stock disponible del agrupador!";
        public const string MsgNoTodosLosCierresFactEstanConfSegunTiposIvaUsados = "ERROR - No Todos los Cierres de Factura Estan Configurados según los Tipos de IVA Usados";
        public const string MsgItemNoEncontradoEnDetalleDelComprobante = "Item no encontrado en el detalle del Comprobante";
        public const string MsgNroDeComprobanteNoGenerado = "Nro de Comprobante no Generado";
        public const string MsgNroCorrespondeImporte = "Esta Cargando un Importe de Grabado o IVA a un Comprobante B o C";
        public const string MsgQuestionGenerarPedido = "¿Desea Generar el Pedido Seleccionado?";
        public const string MsgCantidadCuotasInvalida = "Cantidad de cuotas de la condición de pago inválida";
        public const string MsgFechasVtoCuotasNoRegeneradas = "Fechas de Vencimiento de Cuotas no Regeneradas";
        public const string MsgComprobFacturadoNoSePuedeNoActStk = "Comprobante Facturado. Se Moverá Stock según Concepto. Se descarta Opción de forzado";
        public const string MsgComprobFacturadoNoSePuedeAnulPorResu = "Comprobante  No se puede Anular por ser componente de un Resumen";
        /// <summary>
        /// The number follows "Número:", and the asterisks at the start are literal characters.
        /// </summary>
        public const string MsgErrorNoSeEncuentraDespachoDeAduana = "*** Error no se Encontro el Despacho de Aduana con dicho Número: {0}";
        public const string MsgSeguroReservarPedido = "¿Está seguro de Reservar el Pedido?";
        public const string MsgSeguroFacturarReservarPedido = "¿Está seguro de Facturar y Reservar el Pedido?";
        /// <summary>
        /// Cheque list first, comments second. Colons inside the comment label are removed before
        /// insertion.
        /// </summary>
        public const string MsgAprobacionDeCheques = "Se aprobaron los siguientes cheques: {0} Comentarios: {1}";
        public const string MsgDesaprobacionDeCheques = "Se desaprobaron los siguientes cheques: {0} Comentarios: {1}";
        public const string MsgGeneracionDeNotaDebito = "Se Generó Nota de Débito de los siguientes cheques: {0}";
        /// <summary>
        /// The trailing space after the item is kept, as is the one in the next text.
        /// </summary>
        public const string MsgMalSucursal = "Problemas de identificación de Sucursal  {0} ";
        public const string MsgTipoDeFacturaInexistenteParam = "El Tipo de Factura del Parámetro es Inexistente {0} ";
        /// <summary>
        /// The amount fills the only item. GetMessage(MsgSeguroDeGenerarNC, "1500") gives "¿Seguro
        /// de Generar N/C por 1500?".
        /// </summary>
        public const string MsgSeguroDeGenerarNC = "¿Seguro de Generar N/C por {0}?";
        public const string MsgWrnListaPrecioSinAsociacion = "Atención: Lista de Precios sin Asociación ni % Relación!";
        public const string MsgGuidOfertaNoInfParaCalculo = "ERROR - GuidOferta no Informado para Calculo";
        public const string MsgGuidItemNoInfParaCalculo = "ERROR - GuidItem no Informado para Calculo";
        public const string MsgGuidOfertaDetalleNoInfParaCalculo = "ERROR - GuidOfertaDetalle no Informado para Calculo";
        public const string MsgDetalleDeOfertaInexParaCalculo = "ERROR - Detalle de Oferta Inexistente para Calculo";
        public const string MsgOfertaCancelada = "Oferta Cancelada";
        /// <summary>
        /// The double spaces around the item belong to the template; only the label is trimmed.
        /// </summary>
        public const string MsgEstaPorBorrarOfertaCompletaContinuar = "Esta por Borrar la Oferta Completa  {0}  ¿Continuar?";
        public const string MsgEstaSeguroDeEliminarEstaOferta = "Esta Seguro de Eliminar esta Oferta  {0}";
        public const string MsgAtencionOfertaInactivaEnLaVenta = "Atención - Oferta Inactiva para la Venta";
        /// <summary>
        /// Three items: units, a percent inside literal parentheses, and a third value.
        /// GetMessage(MsgQuestionOfertaVigente, 12, 10, "Oferta A") gives "Existe una oferta
        /// vigente para este producto por 12 uds a (10%) Oferta A ¿Desea aplicarla?".
        /// </summary>
        public const string MsgQuestionOfertaVigente = "Existe una oferta vigente para este producto por {0} uds a ({1}%) {2} ¿Desea aplicarla?";
        public const string MsgErrorExistenCompConRelacionDirecta = "Error - Existen Comprobantes con Relación Directa";
        public const string MsgErrorCompConCompRelacionados = "Error - Comprobante con Comprobantes Relacionados";
        public const string MsgExistenComproRelacionadosParaElCompro = "Existen Comprobantes Relacionados para este Comprobante ¿Anula?";
        public const string MsgComprobanteAgrupadoComoComponente = "Este Comprobante se Encuentra Agrupado como Componente ¿Anula?";
        public const string MsgExistenComproRelacionadosParaElComproSA = "Existen Comprobantes Relacionados para este Comprobante";
        public const string MsgComprobanteAgrupadoComoComponenteSA = "Este Comprobante se Encuentra Agrupado como Componente";
        public const string MsgComprobanteConRelDirectaDeComprobanteSA = "Este Comprobante tiene una Relación Directa De Comprobante";
        public const string MsgErrorTipoComprobAGenerarIgualAlOrigen = "Error - Tipo de Comprobante a Generar Igual al Origen";
        public const string MsgSeLiberaranComprobantesSinAnularloSiNo = "Se Liberarán Comprobantes sin Anularlo ¿Es Correcto?";
        public const string MsgQstBlanquearCostos = "¿Blanquea los costos del comprobante?";
        public const string MsgGenCompParcialCancelSoloPuedeProcDeUno = "Generación de Comprobante Parcial Cancelada - Solo Puede Procesar de a Uno";
        public const string MsgComprobEmitirParcialODetalleVacio = "Comprobante a Emitir Parcial con Detalle Vacio";
        public const string MsgComprobEmitirParcialSinDetalle = "Comprobante a Emitir Parcial sin Detalle";
        public const string MsgComprobEmitirParcialSelDetVacio = "Comprobante a Emitir Parcial - Selección de Detalles Vacios";
        public const string MsgComprobEmitirParcialNoSelProd = "Comprobante a Emitir Parcial - No Se Seleccionaron Productos";
        public const string MsgComprobConGenParcialEnGenTotal = "Comprobantes con Generación Parcial en Generación Total - Proceso Cancelado";
        public const string MsgCantidadParcialMayorALaPermitida = "Cantidad Parcial Mayor a la Permitida";
        public const string MsgCancelEmisParc_NoCoincideDetAEmitirConCargParc = "Se Cancela Emisión Parcial - No Coincide Detalle a Emitir con el Cargado por Parciales";
        public const string MsgRelacionExistente = "Comprobante Con Generación Total o Parcial Generada";
        /// <summary>
        /// The delivery-note number goes into the middle of the sentence. The two questions below
        /// take a single number or count the same way.
        /// </summary>
        public const string MsgRemitoYaRelacionado = "El Remito {0} ya tiene un comprobante relacionado!";
        public const string MsgQuitarRemitoPendiente = "¿Desea Quitar el Remito {0} de Pendientes?";
        public const string MsgQuitarRemitosPendientes = "¿Desea Quitar {0} Remitos de Pendientes?";
        public const string MsgProblemasActualizacionCantidadControlada = "Problemas con la Actualización de la cantidad controlada";
        public const string MsgProblemasEntreTipoRelCompYTipoComp = "Problemas entre Tipo Relación Comprobante y Tipo de Comprobante";
        public const string MsgProblemasObjetoRetornoCabezaCompDeComp = "Problemas en Objeto de Retorno en Cabeza de Comprobante de Comprobantes";
        public const string MsgCompDeComp_OperaStkVaciaEnCptoDeSalida = "Comprobante de Comprobantes, Operación de Stock Vacia en Concepto de Salida";
        public const string MsgCompDeComp_CptoDeCompASelecVacio = "Comprobante de Comprobantes, Concepto de Comprobante a Seleccionar Vacio";
        public const string MsgCompDeComp_CptoDeCompASelecInexistente = "Comprobante de Comprobantes, Concepto de Comprobante a Seleccionar Inexistente";
        public const string MsgCompDeComp_ProblemasEnTipoDeActDeStock = "Comprobante de Comprobantes, Problemas en Tipo de Act de Stock";
        public const string MsgCompDeComp_OperaDeStockNoAutorizada = "Comprobante de Comprobantes, Operación de Stock no Autorizada";
        public const string MsgCompDeComp_NoEsUnComprobanteQuitado = "No es un Comprobante Quitado de la Gen. de Comprobante de Comprobantes";
        public const string MsgEsGenTotalYSeEncuentraGenParcial = "Es Generación Total y ya se Encuentra Generado Parcialmente";
        public const string MsgCompFecMesAnterior = "Comprobante Seleccionado con Fecha del Mes Anterior... Continúa";
        public const string MsgCompInex_GeneracionDePedido = "Comprobante Inexistente - Generación desde Pedido";
        public const string MsgCteNoCargadoEnComp_GeneracionDePedido = "Cliente no Cargado en Comprobante - Generación desde Pedido";
        public const string MsgCteInex_GeneracionDePedido = "Cliente Inexistente - Generación desde Pedido";
        public const string MsgSucInex_GeneracionDePedido = "Sucursal Inexistente - Generación desde Pedido";
        public const string MsgDepNoCar_GeneracionDePedido = "Depósito No Cargado - Generación desde Pedido";
        public const string MsgLisPreInex_GeneracionDePedido = "Lista de Precios Inexistente en Pedido y Cliente - Generación desde Pedido";
        public const string MsgCondicInex_GeneracionDePedido = "Condicion Inexistente en Pedido y Cliente - Generación desde Pedido";
        public const string MsgTipoFacInex_GeneracionDePedido = "Tipo de Factura Inexistente - Generación desde Pedido";
        public const string MsgTipoFacNoCar_GeneracionDePedido = "Tipo de Factura No Cargado en Pedido y Cliente - Generación desde Pedido";
        public const string MsgTipoCompInex_GeneracionDePedido = "Tipo de Comp Inexistente - Generación desde Pedido";
        public const string MsgTipoCompNoCar_GeneracionDePedido = "Tipo de Comp No Cargado - Generación desde Pedido";
        public const string MsgConceptoNoCar_GeneracionDePedido = "Concepto No Cargado - Generación desde Pedido";
        public const string MsgConceptoInex_GeneracionDePedido = "Concepto Inexistente - Generación desde Pedido";
        public const string MsgAgrupDeCieNoCar_GeneracionDePedido = "Agrupador de Cierres No Cargado - Generación desde Pedido";
        public const string MsgNumeradorNoCar_GeneracionDePedido = "Numerador No Cargado - Generación desde Pedido";
        public const string MsgMonedaNoCar_GeneracionDePedido = "Moneda No Cargada - Generación desde Pedido";
        public const string MsgMonedaInex_GeneracionDePedido = "Moneda Inexistente - Generación desde Pedido";
        public const string MsgPedWebInex_GeneracionDePedido = "Pedido Web Inexistente - Generación desde Pedido";
        public const string MsgCompSinDetalle_GeneracionDePedido = "Comprobante sin Detalle - Generación desde Pedido";
        public const string MsgInconisTipoComp_TipoFac_Cpto_GeneracionDePedido = "Inconsistencia en Tipo de Comprobante Entre Tipo de Factura y Concepto de Comprobante - Generación desde Pedido";
        public const string MsgCtrlCompValido_TipoFactNoCargadoEnComp = "Error en Control Generación Válida - Tipo de Fact no Cargado en Comprobante";
        public const string MsgCtrlCompValido_TipoFactInexistente = "Error en Control Generación Válida - Tipo de Fact Inexistente";
        public const string MsgCtrlCompValido_CompNoEncontrado = "Error en Control Generación Válida - Comprobante No Encontrado";
        public const string MsgCtrlCompValido_GenNoFinalizada = "Error en Control Generación Válida - Generacíon no Finalizada";
        public const string MsgCtrlCompValido_CompSinDeuda = "Error en Control Generación Válida - Comprobante sin Deuda";
        public const string MsgCtrlCompValido_CompGeneComoProviOPedido = "Error en Control Generación Válida - Comprob. Generado como PROVISORIO o PEDIDO";
        public const string MsgCantControladaDistintaCantidad = "Distinta Cantidad Controlada vrs Cantidad del Pedido!";
        public const string MsgCantControladaMayorCantidad = "La Cantidad Controlada Supera la Cantidad Vendida!";
        public const string MsgCantControladaCero = "El pedido NO contiene productos controlados!";
        /// <summary>
        /// The extra units to add fill {0}. GetMessage(MsgQuestionMayorCantidadControlada, 3) gives
        /// "¿Confirma agregar 3 unidades de más al pedido?".
        /// </summary>
        public const string MsgQuestionMayorCantidadControlada = "¿Confirma agregar {0} unidades de más al pedido?";
        public const string MsgCtrlCompValido_CompSinCierres = "Error en Control Generación Válida - Comprobante sin Cierres";
        public const string MsgCtrlCompValido_CompSinDetalles = "Error en Control Generación Válida - Comprobante sin Detalles";
        public const string MsgCtrlCompValido_DetallesNoCalculados = "Error en Control Generación Válida - Detalles no Calculados";
        public const string MsgRecalDet_SoloPedidoProvisorios = "Recalculo de Detalle - Solo se Recalculan Estados PEDIDO o PROVISORIO";
        public const string MsgRecalDet_CompNoEncontrado = "Recalculo de Detalle - Comprobante No Encontrado";
        public const string MsgRecalDet_CompSinDetalles = "Recalculo de Detalle - Comprobante sin Detalles";
        public const string MsgRecalDet_ErrorAlGuardarCpte = "Recalculo de Detalle - Error al Guardar Comprobante";
        public const string MsgQuestionCostoConIVA = "¿Cotizar Precios con IVA para este Cliente?";
        /// <summary>
        /// The label follows "Comparativa". A numeric id passed as an object is turned into text
        /// with ToString.
        /// </summary>
        public const string MsgEstaSeguroDeEliminarEstaComparativa = "Esta Seguro de Eliminar dicha Comparativa {0}";

        public const string MsgAdjuntarComprobVale = "¿Desea Adjuntar el Vale del Pedido?";        
        /// <summary>
        /// The member number follows "Número". A colon inside it is removed.
        /// </summary>
        public const string MsgErrorAfiliadoExistente = "Ya Existe un afiliado registrado con ese Número {0}!";
        public const string MsgQuestionUltCotizPaciente = "¿Desea Copiar la Última Cotización del Afiliado?";
        /// <summary>
        /// The detail follows the final dash. The next text has no item and is returned as is.
        /// </summary>
        public const string MsgErrorProblemasAperturaDePedido = "*** Error *** - Problemas en Apertura de Pedido - Verifique LogTrace - {0}";
        public const string MsgErrorProblemasAperturaDePedidoSP = "*** Error *** - Problemas en Apertura de Pedido - Verifique LogTrace";
        public const string MsgAperturaInexistente = "Pedido No Registrado";
        public const string MsgRepartoNoRecalculado = "No se puede Recalcular Bultos, ni Palets, ni Heladeras por los parámetros definidos";
        public const string MsgPedidoNoIdentificado = "Pedido No Identificado!";
        public const string MsgEmpleadoNoIdentificado = "Empleado No Identificado!";
        public const string MsgImposibleLiberarTodasLasApertNoSonProvis = "Imposible Liberar, todas las Aperturas no son Provisorias";
        public const string MsgAperPedALiberarAPrepararNoEncon = "Aperturas de Pedido a Liberar para Preparar no Encontradas";
        public const string MsgAperPedAMarcarFacturadasNoEncon = "Aperturas de Pedido a Marcar Facturadas no Encontradas";
        public const string MsgErrorImposibleFinalPrepEstadoNoIniciado = "*** Error *** - Imposible Finalizar Preparación, El Estado Actual no Es Iniciado";
        public const string MsgErrorImposibleFinalPrepEstadoSuperiorIni = "*** Error *** - Imposible Finalizar Preparación, El Estado es Superior a Iniciado";
        public const string MsgQstPedidoEstadoOperativo = "ATENCION: El pedido se encuentra en estado Operativo! ¿Continúa?";
        public const string MsgInfPedidoNoPreparar = "El Estado Operativo No permite enviar a preparar!";
        public const string MsgInfPedidoNoPreparado = "*** Atencion ***  Pedido no Preparado";
        public const string MsgInfPedidoYaControlado = "*** Atencion *** Pedido ya Controlado";
        public const string MsgError_ProblemasEnGenDeComprobAlDividir = "*** Error *** - Problemas en Generación de Comprobante al Dividir";
        public const string MsgError_ProblemasEnDivisionDeUnDetalle = "*** Error *** - Problemas en División de un Detalle";
        public const string MsgErrorDatosInvOInexEnComprobParaGuardarAPreparar = "*** Error *** - Datos Inválidos o Inexistentes en Comprobante para Guardar a Preparar";
        public const string MsgErrorConceptoInexParaGuardarAPreparar = "*** Error *** - Concepto Inexistente para Guardar a Preparar";        
        public const string MsgErrorSoloSePuedeCerrarEstadoEnProceso = "*** Error *** - Solo se Puede Cerrar Estado en Proceso";
        public const string MsgErrorSoloSePuedeCerrarPedidosOrigen = "*** Error *** - Solo se Pueden Cerrar Pedidos Origen";
        public const string MsgErrorCompSinDetParaGuardarAPreparar = "*** Error *** - Comprobante sin Detalle para Guardar a Preparar";
        public const string MsgErrorCompInvalParaGuardarAPreparar = "*** Error *** - Comprobante Inválido para Guardar a Preparar";        
        public const string MsgInicioAutomatico = "Iniciado Automáticamente";
        public const string MsgFinAutomatico = "Finalizado Automáticamente";
        /// <summary>
        /// The order number fills {0}. GetMessage(MsgVisadoOk, 77) gives "Pedido Nro. 77 Visado!".
        /// </summary>
        public const string MsgVisadoOk = "Pedido Nro. {0} Visado!";
        public const string MsgErrorAperturaAVisarInvalida = "*** Error *** - Apertura a Visar Inválida";        
        public const string MsgErrorProblemasAlIdentificarAperturaAVisar = "*** Error *** - Problemas al Identificar Apertura a Visar";
        public const string MsgErrorComprobanteYaVisado = "*** Error *** - Comprobante ya Visado";
        public const string MsgErrorNoEsComprobantePROVISORIO = "*** Error *** - No es Comprobante PROVISORIO";
        public const string MsgErrorEstadoNoPROVISORIO = "*** Error *** - Estado NO PROVISORIO";
        public const string MsgErrorComprobanteInvalidoAVisar = "*** Error *** - Comprobante Inválido a Visar";
        public const string MsgErrorComprobanteInvalido = "*** Error *** - Comprobante Inválido";
        public const string MsgErrorAperturaInvalidaAVisar = "*** Error *** - Apertura Inválida a Visar";
        public const string MsgErrorComprobSinCondPagoParaCtrlDeCred = "*** Error *** - Comprobante sin Cond. de Pago para Control de Crédito";
        public const string MsgErrorComprobSinClienteParaCtrlDeCred = "*** Error *** - Comprobante sin Cliente para Control de Crédito";
        public const string MsgErrorCondDePagoInexisParaCtrlDeCred = "*** Error *** - Cond. de Pago Inexistente para Control de Crédito";
        public const string MsgErrorProblemasDeCréditoYOBloqueos = "*** Error *** - Problemas de Crédito y/o Bloqueos";
        public const string MsgErrorComprobanteAVisarSinDetalles = "*** Error *** - Comprobante a Visar sin Detalles";
        public const string MsgErrorSucursalDistintaALaDeProceso = "*** Error *** - Sucursal Distinta a la de Proceso";
        public const string MsgErrorMonedaDistintaALaDeProceso = "*** Error *** - Moneda Distinta a la de Proceso";
        public const string MsgErrorTipoOpeDistintoALaDeProceso = "*** Error *** - Tipo de Operación Distinto a la de Proceso";
        public const string MsgTipoDeFactNoCargadoEnComprobAVisar = "*** Error *** - Tipo de Fact. no Cargado en Comprobante a Visar";
        public const string MsgErrorTipoDeFactSeleccEnVisadoInval = "*** Error *** - Tipo de Fact. Seleccionado en Visado Inválido";
        public const string MsgErrorTipoIVACteRespectoAlTipoDeFact = "*** Error *** - Tipo de IVA del Cliente Incorrecto Respecto al Tipo de Factura";
        public const string MsgErrorImposibleBorrarEnComprobVisado = "*** Error *** - Imposible Borrar en Comprobante Visado";
        public const string MsgErrorComprobVisado = "*** Error *** - Comprobante Visado";
        public const string MsgExistenProdConStkInventCargSinProce = "Existen Prod. con Stock de Inventario Cargado Sin Procesar ¿Continúa?";
        public const string MsgNoBlanqueaStkInvSinMarcaDeCierre = "Imposible Blanquear Stock de Inventario Sin Blanquea y Marca Cierre y Valorización";
        public const string MsgProcedimientoInventConcluido = "Procedimiento de Inventario Concluido!";
        public const string MsgProcedimientoInventNoRealizado = "Procedimiento de Inventario no Realizado!";
        public const string MsgProcedimientoInventYaRealizado = "Procedimiento de Inventario ya Realizado!";
        public const string MsgProcedimientoInventCancelUsuario = "Procedimiento de Inventario Cancelado por el Usuario!";
        public const string MsgProblemasEnDepParaProceCeInv = "Problemas en el Depósito Para el Proceso de Inventario";
        public const string MsgProblemasEnDepParaProceAnuInv = "Problemas en el Depósito Para el Proceso de Anulación de Inventario";
        public const string MsgProblemasEnDepAActFechasDeInv = "Problemas en el Depósito a Act. Fechas de Inventario";
        public const string MsgProblemasEnActDeFechasDeInv_MalSet = "Problemas en la Act. de Fechas de Inventario - Mal Seteo";
        public const string MsgProblemasEnActDeFechasDeInv_NoAct = "Problemas en la Act. de Fechas de Inventario - No Actualizó";        
        public const string MsgExistenMovDeStkPostAlComienDeCarga = "Existen Movimientos de Stock Posteriores al Comienzo de la Carga ¿Continúa?";
        public const string MsgImposibleAnularProcInvDeMasDe1Día = "Imposible Anular un Proceso de Inventario de Mas de 1 Día";
        public const string MsgPregAnulaCierreDeInventario = "Anula el Cierre de Inventario";
        /// <summary>
        /// The count is placed inside a fixed sentence, in the same way as the plain count texts.
        /// </summary>
        public const string MsgCargaCanceladaExistenNNRegProce = "Carga Cancelada - Existen {0} Registros Procesados!";
        public const string MsgPregPasaProductoAEstadoNoContado = "¿Pasa el Producto a Estado no Contado?";
        public const string MsgNoHabilitadoLimitesCreditoYBloqueos = "No Habilitados Los Límites de Crédito y Bloqueos";
        public const string MsgClienteInexisControlHabilitacion = "Cliente Inexistente en Control de Habilitación";
        public const string MsgClienteInformadoVacioControlHabilitacion = "Cliente Informado Vacio en Control de Habilitación";
        public const string MsgEntidadClienteInexisControlHabilitacion = "Entidad de Cliente Inexistente en Control de Habilitación";
        public const string MsgProblemasConDiasDeAtraso = "Problemas con Días de Atraso";
        public const string MsgClienteInexisCalculoDeSaldos = "Cliente Inexistente para Cálculo de Saldos";
        public const string MsgClienteInvalidoCalculoDeSaldos = "Cliente Inválido para Cálculo de Saldos";
        public const string MsgLimCredMenorACero = "Límite de Crédito Menor a Cero no Permitido";
        public const string MsgLimCredExtenMenorACero = "Límite de Crédito Extensión Menor a Cero no Permitido";
        public const string MsgPorcenLimCredParaPedidoEnCursoInvalido = "Porcentaje de Límite de Crédito para Pedido en Curso Inválido";
        public const string MsgLimCredExtenSinFecDeVto = "Límite de Crédito Extensión sin Fecha de Vencimiento";
        public const string MsgFecDeVtoExtenSinLimCredExten = "Fecha de Vencimiento Extensión sin Límite de Crédito Extensión";
        public const string MsgLimCredSuperado = "Límite de Crédito Superado";
        public const string MsgControlarLimCred = "Controlar el Límite de Crédito";
        public const string MsgClienteBloqueado = "***** Cliente Bloqueado *****";
        public const string MsgFechaExtensionAplicaBloqueoInvalida = "Fecha de Extensión Aplica Bloqueo Inválida";
        public const string MsgProblemasEnCondPagoEnAnalisisDeBloqueo = "Problemas en la Condición de Pago para Análisis de Bloqueo";
        public const string MsgControlarBloqueo = "Controlar el Bloqueo";
        public const string MsgEntraEnBloqueo = "Entra en Bloqueo";
        public const string MsgNoPudoBloquearCliente = "No Pudo Bloquear el Cliente";

        public const string MsgTipoDeClienteInexistente = "Tipo de Cliente Inexistente";
        public const string MsgTipoDeClienteNoPermitido = "Tipo de Cliente No Permitido!";
        /// <summary>
        /// The warning symbols are ordinary Unicode characters in the constant and do not affect
        /// String.Format.
        /// </summary>
        public const string MsClienteBloqueadoBiz = "⚠ Bloqueado ⚠";
        /// <summary>
        /// The limit follows "Límite:", and that colon is template text that survives formatting.
        /// </summary>
        public const string MsgClienteSinCredito = "Sin Crédito - Límite: {0}";
        /// <summary>
        /// Items may appear in any order: {2} comes first here, so three labels are needed.
        /// GetMessage(MsgFechaExtensionBloqueo, "A", "B", "C") gives "Disponible: C - Ext. Bloqueo
        /// A 1er Vto. B". With two labels, {2} has no argument, and the caught exception returns
        /// the template.
        /// </summary>
        public const string MsgFechaExtensionBloqueo = "Disponible: {2} - Ext. Bloqueo {0} 1er Vto. {1}";
        /// <summary>
        /// Same order of items as the previous text, with a literal "&lt;" between the first due
        /// date and the block date. Available amount, due date and block date map to labels 3, 1
        /// and 2.
        /// </summary>
        public const string MsgFecha1erVtoMenorFechaBloqueo = "Disponible {2} - 1er Vto. {0} < Fecha Bloqueo {1}";
        /// <summary>
        /// Available, credit and used amounts fill labels 1, 2 and 3, in that order.
        /// </summary>
        public const string MsgInfoLimiteCredito = "Disponible: {0} - Crédito: {1} - Utilizado: {2}";
        public const string MsQstGenerarPedidoBloqueado = "⚠ ¿Genera el pedido en estado Bloqueado?";
        public const string MsPedidoBloqueado = "⚠ Pedido Bloqueado ⚠";
        

        public const string MsgNroCompInval_MalLongLetra = "Nro Comprobante Inválido - Problema en Longitud de Letra";
        public const string MsgNroCompInval_MalLongPtoVta = "Nro Comprobante Inválido - Problema en Longitud de Punto de Venta";
        public const string MsgNroCompInval_MalLongConLetraYPtoVta = "Nro Comprobante Inválido - Problema en Longitud de Comprobante Con Letra y PtoVta";
        public const string MsgNroCompInval_MalLongConLetra = "Nro Comprobante Inválido - Problema en Longitud de Comprobante Con Letra";
        public const string MsgNroCompInval_MalLongConPtoVta = "Nro Comprobante Inválido - Problema en Longitud de Comprobante Con PtoVta";
        public const string MsgNroCompInval_MalLetraYOPtoVta = "Nro Comprobante Inválido - Mal Leta y/o Punto de Venta";
        public const string MsgNroCompInval_CompSinValor = "Nro Comprobante Inválido - Comprobante sin Valor";
        public const string MsgNroCompInval_TipoComprobFiscal = "Nro Comprobante Inválido - Problema en el Tipo de Comprobante Fiscal";
        public const string MsgErrorSolicitarCAE = "Error al solicitar CAE";
        public const string MsgErrorSolicitarCAEA = "Error al solicitar CAEA";
        public const string MsgCAEAInactivo = "Se Desactivo el uso de CAEA. Página Activa";
        public const string MsgCAEAActivo = "CAEA Activo se va a facturar por CAEA.";
        public const string MsgErrorCompASolicCaeInex = "Error - Comprobante Inexistente al Solicitar CAE";
        public const string MsgErrorIdCompASolicCaeInval = "Error - Identificación del Comprobante a Solicitar CAE Inválida";
        public const string MsgSolicCAEComprobanteVacio = "Solic.CAE - Comprobante Vacio";
        public const string MsgSolicCAENuevoNroCompAValInv = "Solic.CAE - Nuevo Nro de Comprobante a Validar Inválido";
        public const string MsgSolicCAEComprobanteSinTipoFac = "Solic.CAE - Comprobante sin Tipo de Factura";
        public const string MsgSolicCAENroCompAValVacio = "Solic.CAE - Nro de Comprobante a Validar Vacio";
        public const string MsgSolicCAEFechaAValVacia = "Solic.CAE - Fecha de Comprobante a Validar Vacia";
        public const string MsgSolicCAECUITAValVacio = "Solic.CAE - CUIT a Validar Vacio";
        public const string MsgSolicCAETipoContribAValVacio = "Solic.CAE - Tipo Contribuyente a Validar Vacio";
        public const string MsgSolicCAEComprobanteSinCierres = "Solic.CAE - Comprobante Sin Cierres";
        public const string MsgSolicCAENumeradorFEInvalido = "Solic.CAE - Numerador FE Inválido";
        public const string MsgSolicCAENumeradorFEInexistente = "Solic.CAE - Numerador FE Inexistente";
        public const string MsgSolicCAEValorDeNumeradorFEInvalido = "Solic.CAE - Valor de Numerador FE Inválido";
        public const string MsgErrorLeerObtenerTA = "Error al leer u obtener el TA";
        public const string MsgErrorLeerObtenerCUIT = "Error al leer u obtener el CUIT";
        public const string MsgControlValidarHomologacion = "Se Encuentra Validando en Modo HOMOLOGACION ¿Continúa?";
        public const string MsgGenPedExt_ListaComprobAProceVacia = "Gen. Pedido Externo - Lista de Comprobantes a Procesar Vacia";
        public const string MsgGenPedExt_IdentComprobNoCargada = "Gen. Pedido Externo - Identificación del Comprobante no Cargada";
        public const string MsgGenPedExt_CompInexistente = "Gen. Pedido Externo - Comprobante Inexistente";
        public const string MsgRechDelSist_ResolverComprobEnvAValSinRta = "RECHAZO DEL SISTEMA - Resolver Comprobantes Enviados a Validar sin Respuesta";
        public const string MsgRestaurarCAE_ComprobanteInexistente = "Restaurar CAE - Comprobante Inexistente";
        public const string MsgRestaurarCAE_TipoFactInvalido = "Restaurar CAE - Tipo de Factura Inválido";
        public const string MsgRestaurarCAE_TipoFactInvalidoCAEA = "Tipo de Factura Inválido. Tipo de Factura para Validar con CAEA. Cambie el tipo de Factura en el Comprobante a validar";
        public const string MsgRestaurarCAE_TipoFactInexistente = "Restaurar CAE - Tipo de Factura Inexistente";
        public const string MsgRestaurarCAE_NumeradorFEInvalido = "Restaurar CAE - Numerador FE Inválido";
        public const string MsgRestaurarCAE_PtoVtaDelTipoFactInvalido = "Restaurar CAE - Punto de Venta del Tipo de Factura Inválido";
        public const string MsgRestaurarCAE_TipoCompDelTipoFactInvalido = "Restaurar CAE - Tipo de Comprobante del Tipo de Factura Inválido";
        public const string MsgRestaurarCAEA_TipoFactInvalido = "CAEA - Tipo de Factura Inválido no corresponde a CAEA";
        public const string MsgRestaurarCAE_ComprobanteNoAutorizado = "Restaurar CAE - Comprobante No Autorizado";
        public const string MsgRestaurarCAE_ImpTotInvalObj_FECompResultEnt = "Restaurar CAE - Importe Total del Objeto FECompResultEnt Inválido";
        public const string MsgRestaurarCAE_CanceladoDiferenciaDeTotales = "Restaurar CAE - Cancelado, Diferencia de Totales";
        public const string MsgRestaurarCAE_ObjetoFECompResultEntNulo = "Restaurar CAE - Objeto FECompResultEnt Nulo";
        public const string MsgRestaurarCAE_CodAutorizObtenidoInvalido = "Restaurar CAE - Código de Autorización Obtenido Inválido";
        public const string MsgRestaurarCAE_ComprobanteRechazado = "Restaurar CAE - Comprobante Rechazado";
        public const string MsgRestaurarCAE_UltNroDeComprobObtInvalido = "Restaurar CAE - Ultimo Número de Comprobante Obtenido Inválido";
        public const string MsgMalTipoFactura2doInforme = "Problemas de Tipo de Factura en 2do Informe";
        public const string MsgReporte2doInfDebeSerDinamico = "El Reporte del 2do Informe debe ser Dinámico";
        /// <summary>
        /// Type first, number second, then a trailing space that is kept in the result.
        /// </summary>
        public const string MsgQuestionImprimirComprobNro = "Imprime {0} Nro {1} ";
        /// <summary>
        /// Three items: start, end, and what the commissions belong to. If the start and end come
        /// from the object overload as DateTime values, their time parts lose their colons.
        /// </summary>
        public const string MsgQuestionrecalcComisiones = "¿Seguro de recalcular las comisiones del {0} al {1} de {2}?";
        public const string MsgQuestionCorrerProcesoLiqComision = "¿Seguro de correr el proceso de Liquidación de Comisiones?";
        public const string MsgCancelaProcesoPorFaltaCalculoPorcComision = "Se Cancela Proceso por Falta de cálculo de los Porcentajes de Comisión";
        /// <summary>
        /// The settlement number follows "Liquidación:". The next two texts put their number after
        /// a colon in the same way.
        /// </summary>
        public const string MsgErrorProcesarLiqComision = "Error al procesar la Liquidación de Comisión- Nro. Liquidación: {0}";
        public const string MsgErrorProcesarCompletarComision = "Error al querer Completar los campos de Comisiones - Nro. Liquidación: {0}";
        public const string MsgGeneraOKLiqComision = "Se generó la Liquidación Número: {0}";
        /// <summary>
        /// A fixed text with no items. The colon in "ej.:" belongs to the template and is never
        /// stripped.
        /// </summary>
        public const string MsgErrorParametrizacionLiqComision = "Error de Parametrización en para la Liquidación de Comisión - ComisionTipoLiquidacion y ComisionGeneracionPorcentajes. ej.: No puede ser CobradoRec y Productos";
        public const string MsgMalTipoFacturaDeResumen = "Resumenes - Tipo de Factura de Resumen no Identificado";
        public const string MsgMalCondicionDeResumen = "Resumenes - Condición de Pago de Resumen no Identificada";
        public const string MsgMalCondicionDeResumenFzaCond = "Resumenes - Condición de Pago no Cargada con Fuerza Condición";
        public const string MsgCondicionDeResumenInexistente = "Resumenes - Condición de Pago de Resumen Inexistente";
        public const string MsgMalClienteEnResumen = "Resumenes - Cliente no Identificado";
        public const string MsgProblemasGeneResuPorGrupo = "Resumenes - Problemas en Generación por Grupo";
        public const string MsgProblemasGeneResuPorCliente = "Resumenes - Problemas en Generación por Cliente";
        public const string MsgProblemasGeneResuPorSucursal = "Resumenes - Problemas en Generación por Sucursal";
        public const string MsgResumenTipoDeFactInexistente = "Resumenes - Tipo de Fact. Inexistente";
        public const string MsgResumenTipoComprobInexistente = "Resumenes - Tipo Comprobante Inexistente";
        public const string MsgResumenCptoComprobInexistente = "Resumenes - Concepto de Comprobante Inexistente";
        public const string MsgResumenMalTipoCompEnTipoFac = "Resumenes - Problemas de Tipo de Comprobante en Tipo de Factura";
        public const string MsgResumenSinDeuda = "Resumen Sin Deuda";
        public const string MsgResumenAAnularInexistente = "Resumen a Anular Inexistente";
        public const string MsgResumenAAnularSinCompGenerado = "Resumen a Anular sin Comprobante Generado";
        public const string MsgResumenAAnularConImputaciones = "Resumen a Anular con Imputaciones";
        public const string MsgProblemasAlAnularDeudaDelResumen = "Problemas al Anular la Deuda del Resumen";
        public const string MsgResumenMalValorRetornoEnGenDelComp = "Resumenes - Problema de Valor de Retorno en la Generación del Comprobante";
        /// <summary>
        /// Number in the middle, followed by a space and the question mark.
        /// </summary>
        public const string MsgValidaSiAnulaResumen = "¿Se Anulará el Resumen Nro {0} ?";
        public const string MsgValidaSiAnulaOperacion = "¿Se Anulará la Operación Nro {0} ?";
        public const string MsgSeGenResumenFormaGrupal = "¿Se Generará el Resumen en Forma Grupal ?";
        public const string MsgSeGenResumenParcialPorCliente = "¿Se Generará el Resumen Parcial por Cliente ?";
        public const string MsgSeImprimiraOpeCompletaResumen = "Se Imprimirá una Operación Completa de Resumen";
        /// <summary>
        /// The group name is surrounded by double spaces inside the template, and those spaces stay
        /// after formatting.
        /// </summary>
        public const string MsgEstaPorBorrarGrupoResuCompletoContinuar = "¿Esta por Borrar el Grupo de Resumen  {0}  Completo - Continúa ?";
        public const string MsgEstaSeguroDeEliminarEsteGrupo = "¿Seguro de Eliminar este Grupo  {0}?";
        public const string MsgEstaPorEliminarUnClienteDelGrupo = "¿Esta por Eliminar un Cliente del Grupo  {0}?";
        public const string MsgIncorporaTodosLosClientesFaltantes = "¿INCORPORA TODOS LOS CLIENTES FALTANTES AL GRUPO?";
        /// <summary>
        /// Zone first, locality second. GetMessage(MsgQstAsigZonaLocalidad, "Norte", "Centro")
        /// gives "¿La Zona Norte cubriría toda la Localidad de Centro?". The province text below
        /// works the same way.
        /// </summary>
        public const string MsgQstAsigZonaLocalidad = "¿La Zona {0} cubriría toda la Localidad de {1}?";
        public const string MsgQstAsigZonaProvincia = "¿La Zona {0} cubriría toda la Provincia de {1}?";
        /// <summary>
        /// {1}{2} are adjacent with no space between them, and labels are trimmed. So
        /// GetMessage(MsgQstReasignarReparto, "12", "Norte", " - Turno 2") gives "¿Reasigna a la
        /// Lista de Reparto 12 Norte- Turno 2?", because the leading space of the third label is
        /// removed.
        /// </summary>
        public const string MsgQstReasignarReparto = "¿Reasigna a la Lista de Reparto {0} {1}{2}?";
        /// <summary>
        /// Two adjacent items. Any separator between them has to be inside the labels, and leading
        /// or trailing spaces are trimmed away.
        /// </summary>
        public const string MsgQstReasignarRepartidor = "¿Reasigna a {0}{1}?";
        /// <summary>
        /// The count fills {0}. The dispatch question below takes its count in the same way.
        /// </summary>
        public const string MsgQstReasignarDireccion = "¿Reasigna {0} repartos a la dirección cargada?";
        public const string MsgQstDespacharReparto = "¿Despachar {0} Repartos?";
        public const string MsgQstCierraListaReparto = "¿Está seguro de Cerrar la lista {0}?";
        /// <summary>
        /// The list number follows "Nro.", and the exclamation mark is template text.
        /// </summary>
        public const string MsgErrorCerraeListaReparto = "Error al cerrar lista de Reparto Nro. {0}!";
        public const string MsgWrnRepartoNoVacio = "ATENCION: El Reparto no debe tener detalles para poder eliminarlo!";
        public const string MsgComprobInexRepartosPorNroPed = "Comprobante Inexistente en Repartos por Nro de Pedido";
        public const string MsgTipoFacInexRepartosPorNroPed = "Tipo de Fact Inexistente en Repartos por Nro de Pedido";
        public const string MsgComprobRetiraPorNroPed = "Comprobante Marcado como Retira";
        public const string MsgUltNroListaRepNoObtenido = "Ultimo Nro de Lista de Reparto No Obtenido";
        public const string MsgListaDefectoRepartoNoCargada = "Lista por Defecto de Reparto no Cargada";
        public const string MsgSectorDefectoRepartoNoCargado = "Sector por Defecto de Reparto no Cargado";
        public const string MsgListaDefectoRepartoInexistente = "Lista por Defecto de Reparto Inexistente";
        public const string MsgListaRepartoInexistente = "Lista de Reparto Inexistente";
        public const string MsgListaNoIdentifOCodDeListaNoCargEnLista = "Lista no Identificada o Código de Lista no Cargado en la Lista";
        public const string MsgClienteNoIdentEnListaReparto = "Cliente no Identificado para Lista de Reparto";
        public const string MsgClienteNoIdentEnListasClientes = "Cliente no Identificado en Listas Clientes";
        public const string MsgRepartidorNoIdentEnListasClientes = "Repartidor no Identificado en Listas Clientes";
        public const string MsgRepartidorNoIdentificado = "Repartidor no Identificado";
        public const string MsgListaDeRepartoErroneaEnListaDeSalida = "Lista de Reparto Erronea en Lista de Salida";        
        public const string MsgRepartidorNoCargado = "Repartidor no Cargado";
        public const string MsgRepartidorNoCargadoEnModif = "Repartidor no Cargado en Modificacion";
        public const string MsgListaSalidaRepartoNoCargada = "Lista de Salida de Reparto no Cargada";
        public const string MsgRepartos_ComprobAModifNoIdentif = "Modif.Reparto - Comprobante a Modificar no Identificado";
        public const string MsgRepartos_EntradaDeReparDetaAModifNoIdentif = "Modif.Reparto - Entrada de Reparto Detalle a Modificar no Identificada";
        public const string MsgRepartos_ModifNoRealizada = "Modif.Reparto - Modificación no Realizada";
        public const string MsgRepartos_BorradoNoRealizado = "Modif.Reparto - Borrado no Realizado";
        public const string MsgRepartos_AltaNoRealizProblemasNroPed = "Modif.Reparto - Alta no Realizada por Problemas de Nro de Pedido";
        public const string MsgRepartos_ProblemasEnNroDePedido = "Modif.Reparto - Problemas en Nro de Pedido";
        public const string MsgRepartos_AltaNoRealizada = "Modif.Reparto - Alta no Realizada";
        public const string MsgRepartos_ModifNoRealizada_MalNvaListaGuid = "Modif.Reparto - Modif no Realizada, Problemas en Elección de Nueva Lista ( Guid )";
        public const string MsgRepartos_ModifNoRealizada_MalNvaListaNroLista = "Modif.Reparto - Modif no Realizada, Problemas en Elección de Nueva Lista ( Nro Lista )";
        public const string MsgNoExistenSeleccionesDeRepartoAModificar = "No Existen Selecciones de Reparto a Modificar";
        public const string MsgNoExistenSeleccionesDeRepartoDetalleAModificar = "No Existen Selecciones de Reparto Detalle a Modificar";
        public const string MsgNoExistenSeleccionesDeRepartoDetalleABorrar = "No Existen Selecciones de Reparto Detalle a Borrar";
        public const string MsgNoExistenRepartosConEseNroPedido = "No Existen Repartos con ese Número de Pedido";
        public const string MsgNroPedidoInvalido = "Número de Pedido  Inválido...! Verifique";
        public const string MsgListaSalidaRepartoNoIngresada = "Lista de Salida de Reparto no Ingresada";
        public const string MsgListaSalidaSolicitadaNoIdentif = "Lista de Salida Solicitada, no Identificada";
        public const string MsgListaRepartoYClienteNoIngresados = "Lista de Reparto y Cliente no Ingresados";
        public const string MsgListaRepartoNoIngresada = "Lista de Reparto no Ingresada";
        /// <summary>
        /// A fixed text with no items, so labels passed to it are ignored.
        /// </summary>
        public const string MsgListaSalidaRepartoSuperaCantDocu = "Lista de Salida de Reparto Supera la cantidad de Documentos a Imprimir. Seleccione cantidad de copias menor a 20";
        public const string MsgListaDeRepartoInactiva = "Lista de Reparto Inactiva";
        public const string MsgListaDeRepartoCerrada = "Lista de Reparto Cerrada";
        public const string MsgLaListaSalidaNoPudoSerCerrada = "La Lista de Salida no pudo ser Cerrada";
        public const string MsgNoSeAbrioLaNuevaListaSalidaAlCerrar = "No se Abrió la Nueva Lista de Salida al Cerrar";
        public const string MsgNoSeAbrioLaNuevaListaSalida = "No se Abrió la Nueva Lista de Salida";
        public const string MsgComprobantePedidoOProvisorio = "Comprobante Pedido o Provisorio - No Genera Entrada de Reparto";
        public const string MsgNoGeneraRepartoSegunTipoFac = "No Genera Entrada de Reparto Según Tipo de Factura";
        public const string MsgNoGeneraRepartoSoloIdentifDeLista = "No Genera Entrada de Reparto - Solo Identificación de Lista";
        public const string MsgGeneraEntradaAReparto = "Va a Generar una Entrada al Reparto - Continúa";
        public const string MsgBorraEntradaAReparto = "Va a Borrar una Entrada al Reparto - Continúa";
        public const string MsgCargaUsuarioDespacho = "Va a Cargar el Usuario que Generó el Despacho - Continúa";
        public const string MsgCargaUsuarioControlo = "Va a Cargar el Usuario que Controló el Bulto - Continúa";
        public const string MsgObservacionesInvalidas = "Complete las Observaciones ";


        public const string MsgInicioNoEjecutado = "No Ejecuto Inicio de la Preparación";
        public const string MsgOperaCancelProvisorioSinCierreGeneraNP = "Operación Cancelada - Provisorio Sin Cierre y/o Aperturas - Genera NP";
        public const string MsgOperaCancelProvisorioSinCierre = "Operación Cancelada - Provisorio Sin Cierre y/o Aperturas";
        public const string MsgOperaAutorizProvisorioSinCierre = "Operación Autorizada - Provisorio Sin Cierre y/o Aperturas";
        public const string MsgOperaCancelPedidoConArranqueDeExpedicion = "Operación Cancelada - Pedido Con Arranque de Expedición";
        public const string MsgOperaAutorizPedidoConArranqueDeExpedicion = "Operación Autorizada - Pedido Con Arranque de Expedición";
        public const string MsgOperaCancelProvisorioSinCierreAPrepararGeneraNP = "Operación Cancelada - Provisorio Sin Cierre a Preparar - Genera NP";
        public const string MsgOperaCancelProvisorioSinCierreAPreparar = "Operación Cancelada - Provisorio Sin Cierre a Preparar";
        public const string MsgOperaAutorizProvisorioSinCierreAPreparar = "Operación Autorizada - Provisorio Sin Cierre a Preparar";
        public const string MsgOperaCancelPedidoCerradoProvisorioAPreparar = "Operación Cancelada - Pedido Cerrado Provisorio a Preparar";
        public const string MsgOperaAutorizPedidoCerradoProvisorioAPreparar = "Operación Autorizada - Pedido Cerrado Provisorio a Preparar";
        public const string MsgPedidoCerradoProvisorioAPreparar = "Pedido Cerrado Provisorio a Preparar";
        public const string MsgPedidoCompletoMarcadoAPrepararContinua = "Pedido Completo Marcado a Preparar ¿Continúa?";
        public const string MsgOperaCancelPedidoNoPreparadoControlado = "Operación Cancelada - Pedido no Preparado / Controlado";
        public const string MsgPedidoNoPreparadoControlado = "Pedido no Preparado / Controlado";
        public const string MsgAtencionPedidoNoPreparadoControlado = "*** ATENCION *** - Pedido NO Preparado / Controlado";
        public const string MsgPedidoPreparadoYControlado = "Pedido Preparado y Controlado !!!!!!!";
        public const string MsgCargaPedido = "Va a Cargar un Mensaje al Pedido !!!!!!!";
        public const string MsgErrorDeGrilla = "El Registro a Seleccionar es en la Grilla del Detalle de los Bultos";
        public const string MsgErrorDeGrillaHd = "El Registro a Seleccionar es en la Grilla Header de los Bultos";
        public const string MsgSelceccionTotal = "Confirma Seleccion de todos los Registros";
        public const string MsgErrorGrillaNoHabilitada = "Grilla no Habilitada para dicho Procedimiento";
        public const string MsgBultosSinCargar = "No Ingreso Ningún Bulto!";
        public const string MsgBultosPasoLimite = "Más Bultos que el Límite Permitido ¿Continúa?";
        public const string MsgProcedimientoNoHabilitado = "Procedimiento No Habilitado";
        public const string MsgProblemasModificarDatoHabilitado = "Problemas al Modificar el Dato Habilitado";
        public const string MsgProblemasRegistarEnvioHR = "Problemas al Registrar Envío en HR";
        public const string MsgAnulaPreReciboFactura = "Se modificó el estado a PENDIENTE por Anulación de Pre-Recibo";
        /// <summary>
        /// Bundles, pallets, then the voucher. GetMessage(MsgErrorBultosYPaletsCargados, 3, 1,
        /// "Factura A") keeps the double space after "Bultos y" and the lack of a space before
        /// "PaletsCargados", exactly as written.
        /// </summary>
        public const string MsgErrorBultosYPaletsCargados = "Existen {0} Bultos y  {1} PaletsCargados en el mismo Comprobante {2}";
        public const string MsgBultosYaControlado = "Bulto ya CONTROLADO  !!!";
        public const string MsgBultosYaDespachado = "Bulto ya DESPACHADO  !!!";
        public const string MsgPedidoAnuladoDesdeControl = "Anulado desde el Control de Pedidos";
        public const string MsgPedidoAnuladoDesdeSegFaltas = "Anulado desde la Anulación de Faltas";
        public const string MsgCantidadesNoControladas = "Existen Cantidades NO Controladas!";
        public const string MsgMalSucursalBancos = "Bancos - Problemas de identificación de sucursal";
        public const string MsgMalBancoBancos = "Bancos - Problemas de identificación de banco";
        public const string MsgMalCuentaBancos = "Bancos - Problemas de identificación de cuenta";
        public const string MsgMalBancoCtaMovInverso = "Problemas de identificación de banco/cuenta movimiento inverso";
        public const string MsgMalBancoCuentaBancos = "Problemas de identificación de banco y/o cuenta";
        public const string MsgBancoCuentaInexistente = "Banco / cuenta Inexistente";
        public const string MsgMalTipoMovBanco = "Problemas de identificación de tipo de movimiento de banco";
        public const string MsgTipoMovBancoInexistente = "Tipo de movimiento de banco Inexistente";
        public const string MsgMovBancoInexistente = "Movimiento de banco Inexistente";
        public const string MsgEntidadBcoCtaInexistente = "Entidad Banco / Cuenta Inexistente";
        public const string MsgUsuarioCajaNoDefinido = "Bancos - Usuario Caja no Definido";
        public const string MsgValorInexistente = "Bancos - Valor Inexistente";
        public const string MsgTipoValorInexistente = "Bancos - Tipo de Valor Inexistente";
        public const string MsgNegativosNoAdmitidos = "Bancos - Valores Negativos no Admitidos";
        public const string MsgValorCeroOIgualNoAdmitido = "Bancos - Valores Cero o Iguales no Admitidos";
        public const string MsgMalAsignacionDeImporte = "Bancos - Mal Asignación de Importe según Debe/Haber";
        public const string MsgMalAsignacionDeImporteInverso = "Bancos - Mal Asignación de Importe según Debe/Haber Inverso";
        public const string MsgMovimientoBancoAnulado = "Movimiento de Banco Anulado";
        public const string MsgMovimientoBancoConciliado = "Movimiento de Banco Conciliado";
        public const string MsgMovInversoBcoCajaIncompatibles = "Movimiento Inverso de Banco y Caja Incompatibles";
        public const string MsgMovBcoInexisAnulContrapartida = "Mov.Banco Inexistente - Anulacion de Contrapartida";
        public const string MsgMovInversoMismoBcoCtaNoPermitido = "Mov.Inverso a mismo Banco/Cuenta no Permitido";
        public const string MsgModConMovInversoNoPermitida = "Bancos - Modif. de Movimiento con Movimiento Inverso no Permitida";
        public const string MsgModDeMovInversoNoPermitida = "Bancos - Modificación de Movimiento Inverso no Permitida";
        public const string MsgErrorEnCargaDeOperacionEnModifDeMov = "Bancos - Error en Carga de Operación en Mod. de Movimiento";
        public const string MsgMovDeBancoNoSeleccionado = "Movimiento de Banco no Seleccionado";
        public const string MsgOperacionInvalidaMoviInterno = "Bancos - Operación Inválida - Movimiento Interno";
        public const string MsgOperacionInvalidaMoviNoManual = "Bancos - Operación Inválida - El Movimiento no es Manual";
        public const string MsgTipoMovBcoNoIdentificado = "Bancos - Tipo de Movimiento no Identificado";
        public const string MsgErrorEnValidacionesDeCaja = "Error en Validaciones de Caja";
        public const string MsgCajaCodigoConceptoInvalido = "Caja - Código de Concepto Inválido";
        public const string MsgCajaConceptoContrapartidaInvalido = "Caja - Concepto de Contrapartida Inválido";
        public const string MsgCajaCptoContraparObligatorios = "Caja - Caja y Concepto de Contrapartida Obligatorios";
        public const string MsgMalSucursalDefecto = "Problemas en Sucursal por Defecto";
        public const string MsgFaltaConceptoEgresoDefecto = "Problemas con el Concepto de Egreso por Defecto";
        public const string MsgIdDeParametroInvalido = "Id de Parámetro Inválido";
        public const string MsgParametroInexistente = "Parámetro Inexistente";
        public const string MsgProblemasEnCargaDeParametro = "Problemas en Carga de Parámetro";
        public const string MsgValorDeParametroInvalido = "Valor de Parámetro Inválido";

        public const string MsgCantCeroNoPermitida = "La Cantidad debe ser Mayor a Cero!";
        public const string MsgImpCeroNoPermitido = "Importe cero o negativo es inválido!";
        public const string MsgImpNegativoNoPermitido = "Importe negativo es inválido!";
        public const string MsgTipoCompNoEncontrado = "Tipo de Comprobante no Encontrado - No Act. Stock";
        public const string MsgTipoCompNoEncontradoDir = "Tipo de Comprobante no Encontrado";
        public const string MsgTipoCompNoCargado = "Tipo de Comprobante no Cargado";
        public const string MsgParamTipoCompNoCargado = "Parametro de Tipo de Comprobante no Cargado";
        public const string MsgTipoFactNoEncontrado = "Tipo de Factura no Encontrado - No Act. Stock";
        public const string MsgTipoFactNoEncontradoDir = "Tipo de Factura no Encontrado";        
        public const string MsgCuitOk = "CUIT Correcto";
        public const string MsgCuitInvalido = "CUIT Inválido!";
        public const string MsgNoPuedeModificarPrecio = "No puede modificar el precio!";
        public const string MsgIvaInvalido = "IVA Inválido !";
        /// <summary>
        /// The item name precedes "!". A null label returns "IVA Inválido de {0}!" unformatted.
        /// </summary>
        public const string MsgIvaInvalidoItem = "IVA Inválido de {0}!";
        public const string MsgIvaInvalidoParaEXL = "IVA Inválido para EXL !";
        public const string MsgIvaInvalidoParaContribSinIVA = "IVA Inválido para Contribuyentes Exentos de IVA !";
        public const string MsgCuitNoVerificado = "Cuit No Verificable";
        public const string MsgCuitFaltanNros = "Cuit No tiene todos los dígitos!";
        public const string MsgVendedorNoExiste = "El Vendedor NO EXISTE!";
        public const string MsgMutualInexistente = "El código NO EXISTE!";
        public const string MsgNoRegCantidadNiBulto = "No Registró ni cantidad, ni bulto";
        public const string MsgBultoNegNoPermitido = "Bulto Negativo no Permitido";
        public const string MsgCantNegNoPermitida = "Cantidad Negativa no Permitida";
        public const string MsgPrecioNegNoPermitido = "Precio Negativo no Permitido";
        public const string MsgProdNoAutorizadoEnSuc = "Producto no Autorizado en la Sucursal";
        public const string MsgSuperoCantMaxPermVta = "Supero la Cantidad Máxima Permitida de Venta";
        public const string MsgCantObligEntParciales = "Cantidad Obligatoria en Entregas Parciales";
        public const string MsgCantMayorARestEntregar = "Cantidad Mayor a la Restante a Entregar";
        public const string MsgImpTotEntMayorAlOrigen = "Importe Total de Entregas Mayor al de Origen";
        public const string MsgPedEntParcialCompleto = "Pedido de Entrega Parcial Completo";
        public const string MsgNoExisPedEntParcial = "No Existen Pedidos de Entrega Parcial";
        public const string MsgNoExisComprobProvisorio = "No Existen Comprobantes Provisorios";
        public const string MsgImpOriCeroONegNoPerm = "Importe Origen Cero o Negativo No Permitido";
        public const string MsgCanceladoNoHayPedAbierto = "Operación Cancelada - No Existe Pedido Abierto";
        public const string MsgCargaExtDescHabEnTextoLibre = "Carga Externa de Desc. Habilitada solo en Texto Libre";
        public const string MsgMalParametroDeTipoPuntoVenta = "Error en Parámetro de Tipo de Punto de Venta";
        public const string MsgCantDigMaxDescRepTipoFactNoCargado = "Cantidad de dígitos máxima de descripción de reporte en Tipo Fact no Cargado";
        public const string MsgComprobAnuladoPorTotalCero = "El Comprobante es Anulado por Total Cero";
        public const string MsgComprobAnuladoPorTotalCeroEnAper = "El Comprobante es Anulado por Total Cero en Aperturas";
        public const string MsgFecComprobMenorALaDelSistemaCons = "Fecha de Comprobante Menor a la del Sistema ¿Continúa?";
        public const string MsgFecEntregaMenorALaDelSistemaCons = "Fecha de Entrega Menor a la del Sistema ¿Continúa?";
        public const string MsgFecComprobMenorALaDelSistema = "Fecha de Comprobante Menor a la del Sistema";
        public const string MsgFecEntregaMenorALaDelSistema = "Fecha de Entrega Menor a la del Sistema";
        public const string MsgElNroDeComprobNoFueIngresado = "El Nro. de Comprobante no fue Ingresado ¿Continúa?";
        public const string MsgComprobSinFormatoValido = "Comprobante sin Formato Válido ¿Continúa?";
        public const string MsgLetraComprobDistintaATipoFact = "Letra del Comprobante Distinta a la del Tipo de Factura";
        public const string MsgErrorNroRemitoInvalido = "Número de Remito Inválido!";
        public const string MsgErrorNroRemitoDuplicado = "Número de Remito Duplicado!";
        public const string MsgErrorNroRemitoFacturado = "Este Remito ya fue Facturado!";
        public const string MsgSuperaCantRengTopeDeTipoFac = "Supera la Cantidad de Renglones Tope del Tipo de Factura";
        /// <summary>
        /// No item and a trailing space after "en". Labels are not appended, because String.Format
        /// ignores arguments without a matching item.
        /// </summary>
        public const string MsgSuperaCantRengTopeDeTipoFacConCan = "Supera la Cantidad de Renglones Tope del Tipo de Factura en ";
        public const string MsgComprobNoIdentCargaDeReferencias = "Comprobante no Identificado en Carga de Referencias";
        public const string MsgComprobInexisCargaDeReferencias = "Comprobante Inexistente en Carga de Referencias";
        public const string MsgSoloConsValorRefConUnSoloTipoRefSelec = "Solo Consulta Valor de una Referencia con un Solo Tipo Ref. Seleccionado";
        public const string MsgSoloSeAdmiteRemPresEnModComp = "Solo se Admiten Remitos, Presupuestos y O.de Compra en Modificación de Comprobante";
        public const string MsgModCompCancel_SinNroComp = "Modificación de Comprob Cancelada - Sin Nro de Comprobante";
        public const string MsgIngDeCompManualNoPermEnModComp = "Ingreso de Comprob Manual no Permitido en Modificación de Comprobante";
        public const string MsgModCompCancel_FaltaDeDatos = "Modificación de Comprob Cancelada - Falta de Datos en Comprobante";
        public const string Msg_CalculoPorPrecioFinal_AdmiteModPorcRenglon_NoConcurrentes = "Error - CalculoPorPrecioFinal y AdmiteModPorcRenglon no Pueden ser Concurrentes - AdmiteModPorcRenglon Cancelado";
        public const string MsgImposibleCambiarClienteCuandoEsEXL = "Error - Imposible cambiar el cliente cuando es EXL - El pedido debe ser anulado o facturado";
        public const string MsgComprobNoAutorPorProblemasDeRentab = "Error - Comprobante no Autorizado por Problemas de Rentabilidad";
        public const string MsgComprobNoAutorPorProblemasDeRentabCont = "Comprobante no Autorizado por Problemas de Rentabilidad ¿Continúa?";
        public const string MsgComprobNoAutorCont = "Comprobante no Autorizado ¿Continúa?";
        public const string MsgComprobNoAutorizado = "Comprobante no Autorizado";
        public const string MsgNoPermitidoAgregarRenglonesEnAlt_M = "No Permitido Agregar Renglones en Alt-M";
        public const string MsgOperacionCanceladaSoloSinRenglPasados = "Operación Cancelada - Solo sin Renglones Pasados";
        /// <summary>
        /// The state label follows "Cartera" and two spaces, which stay in the result.
        /// </summary>
        public const string MsgChequeNoEstaEnCartera = "El Valor seleccionado NO esta en Cartera  {0}. No se pudo sacar de dicho estado. Realíselo Manualmente!!!";
        public const string MsgItemInvalido = "Item Inválido";
        public const string MsgCodBarraInvalido = "Cod. Barra Inválido";
        public const string MsgItemsYaControlados = "Ya fueron controlados Todos los Items!";
        public const string MsgCodBarraRegistrado = "Nuevo Código de Barras registrado!";
        /// <summary>
        /// "\r\n" is a line break inside the text, so a message box shows the second sentence on
        /// its own line.
        /// </summary>
        public const string MsgCodBarraNoRegistrado = "Cod. Barra NO registrado! \r\nHaga Doble Clic al Producto para Asociarlo.";
        public const string MsgItemNoEncontrado = "Item no encontrado";
        public const string MsgFabricanteNoEncontrado = "Fabricante no encontrado!";
        public const string MsgFabricanteNoCargado = "Fabricante no cargado!";
        public const string MsgItemNoEncontradoEnStock = "Item no encontrado en Act. de Stock";
        public const string MsgProblemasLecStkStkReserva = "Problemas en Lectura de Stock para Stock de Reserva";
        public const string MsgDiferenciaCantRecepcionadas = "Hay Diferencias con las Cantidades Recepcionadas!";
        public const string MsgWrnDiferentesRecepciones = "Debe seleccionar recepciones del mismo Proveedor con el mismo Estado!";
        public const string MsgErrorStockMaximo = "El Stock Máximo debe ser mayor o igual al Stock Mínimo";
        public const string MsgDepNoInfEnActDeStock = "Depósito no Informado en Act. de Stock";
        public const string MsgItemNoIdentEnActDeStock = "Item no Identificado en Act. de Stock";
        public const string MsgStockEnValorReservado = "El Stock Entró en Valor de Reserva";
        public const string MsgStockFisicoInsuficiente = "El Stock Actual es menor a la Cantidad Asignada!";        
        public const string MsgSinRemitosPendientes = "No hay Remitos Pendientes de Procesar";
        public const string MsgRemitoInternoInexistente = "Remito Interno Inexistente";
        public const string MsgDepositoOrigenDestinoNoCargado = "Depósito de Origen o Destino no Cargado";
        public const string MsgDepositoNoCargado = "Depósito NO Cargado";
        public const string MsgEstadoRemitoInvalido = "Estado de Remito Inválido";
        public const string MsgProblemasCambioEstadoRemito = "Problemas de Cambio de Estado de Remito";
        public const string MsgElEstadoNoEsPendienteEnviada = "Tiene que estar en Estado Pendiente ó Enviada";
        public const string MsgElEstadoNoEsFacturado = "El Estado NO es Facturado";
        public const string MsgElEstadoNoPermiteFacturar = "El Estado NO Permite Facturar!";
        public const string MsgComprobanteNoRemito = "El Comprobante {0} no es REMITO!";
        public const string MsgErrorPedidoPendiente = "El Pedido está Pendiente!";
        public const string MsgErrorPedidoNoPendiente = "El Pedido NO está Pendiente!";
        public const string MsgErrorPedidoNoBloqueado = "El Pedido NO está Bloqueado!";
        public const string MsgErrorPedidoYaGenerado = "El Pedido ya se encuentra Generado!";
        public const string MsgErrorPresupuestoYaAprobado = "El Presupuesto ya está Aprobado!";
        public const string MsgElEstadoNoEsPendiente = "El Estado no es Pendiente";
        public const string MsgElEstadoNoEsEmitido = "El Estado no es Emitido";
        public const string MsgElEstadoNoEsEnviada = "El Estado no es Enviada";
        public const string MsgElEstadoNoEsEnviado = "El Estado no es Enviado";
        public const string MsgElEstadoNoEsRecibido = "El Estado no es Recibido";
        public const string MsgElEstadoYaEsAnulado = "El Estado ya es Anulado";
        public const string MsgElEstadoNoEsAnulado = "El Estado no es Anulado";
        public const string MsgNoSeReviertePorAnulado = "No se puede revertir porque el Estado es Anulado";
        /// <summary>
        /// The item label fills {0}. Colons inside a location code are dropped on the default path.
        /// </summary>
        public const string MsgErrorUbicacionItem = "Error en la ubicación del Item {0}";
        public const string MsgErrorSuperaCostoCtoUltCompra = "Supera en un 50% el Costo al Costo de Ult Compra";
        public const string MsgMalConceptoAuditStock = "Problemas en Concepto de Auditoría de Stock";
        public const string MsgConceptoAuditStockInexistente = "Concepto de Auditoría de Stock Inexistente";
        public const string MsgParamErronea_CptoSuma_CptoAuditNoSuma = "Parametrización Erronea - Concepto Suma / Concepto Audit no Suma";
        public const string MsgParamErronea_CptoResta_CptoAuditNoResta = "Parametrización Erronea - Concepto Resta / Concepto Audit no Resta";
        public const string MsgParamErronea_UnidadesPack = "Parametrización Erronea - Unidades Mínima del Pack / Unidades del Item";
        /// <summary>
        /// Old quantity first, new quantity second. GetMessage(MsgQuestionCambiarCantPedida, 10,
        /// 12) gives "¿Desea Cambiar la Cantidad del Pedido de 10 a 12?".
        /// </summary>
        public const string MsgQuestionCambiarCantPedida = "¿Desea Cambiar la Cantidad del Pedido de {0} a {1}?";
        public const string MsgQuestionEliminarPartida = "¿Desea Eliminar la partida seleccionada?";
        public const string MsgQuestionProductoEnFalta = "¿PASA EL PRODUCTO EN FALTA?";
        /// <summary>
        /// Confirmed quantity in {0}, registered quantity in {1}. Swapping the arguments swaps the
        /// numbers in the sentence.
        /// </summary>
        public const string MsgErrorCantidadConfirmNoCoincide = "Atención: La Cantidad Confirmada de {0} NO Coincide con la Cantidad Registrada de {1}! Por favor, vuelva a registrar las Cantidades...";
        
        public const string MsgYaExistePartida = "Ya Existe un Registro con mismo Lote y Vto.";
        /// <summary>
        /// The item code follows "Item :" and keeps the space before the colon, since that colon is
        /// template text.
        /// </summary>
        public const string MsgYaExisteCodigoEnganchePrecio = "Ya Existe un Producto Enganchado con dicho Código de Item : {0}";
        public const string MsgNoExistePartida = "No se Registra el Lote Ingresado!";
        public const string MsgErrorItemsRubFarmaciaInexistente = "Registro Inexistente en tabla Items_Rub_Farmacia. Se Genera en Forma Automática el Registro";
        /// <summary>
        /// Three items: old cost, new cost, and who authorized it. The object overload handles all
        /// three.
        /// </summary>
        public const string MsgCambioCostoUltCompraAutorizado = "El Costo de Ult. Compra cambió por de {0} a {1} con la Autorización de {2}";        
        public const string MsgPrecioNoEncontrado = "Precio no encontrado, Lista de Precio y/o Item no cargados";
        public const string MsgAlgunosPreciosNoEncontrados = "Algunos precios no fueron encontrados, Lista de Precio y/o Item no cargados";
        public const string MsgListaDePrecioNoIdentificada = "Lista de Precio no Identificada";
        public const string MsgListaDePrecioNoIdentificadaEnRedondeos = "Lista de Precio no Identificada en Redondeos";
        public const string MsgItemNoIdentificadoEnRedondeos = "Item no Identificado en Redondeos";
        public const string MsgCódigoDeListaDePrecioInvalido = "Código de Lista de Precio Inválido";        
        public const string MsgCódigoDeMonedaInvalido = "Código de Moneda Inválido";
        public const string MsgListaDePrecioOrigenNoIdent = "Lista de Precio Origen no Identificada";
        public const string MsgListaDePrecioDestinoNoIdent = "Lista de Precio Destino no Identificada";
        public const string MsgMonedaListaPreOriDistintaALaDest = "Moneda de Lista de Precio Origen Distinta a la Destino";
        public const string MsgMonedaListaPreMasDeUna = "Mas de una Moneda seleccionada...!Verifique. Se admite solo Una";
        public const string MsgNoExistenPreciosAModificar = "No Existen Precios a Modificar o Modificados";
        public const string MsgItemAModPrecioNoIdentificado = "Item a Modificar Precios no Identificado";
        public const string MsgItemAModPrecioInexistente = "Item a Modificar Inexistente";
        public const string MsgCostoCalculoPrecioCero = "Costo de Cálculo de Precio Cero";
        public const string MsgSoloCostoseModifico = "Solo el Costo fue Modificado";        
        public const string MsgErrorModPreVtaSinValor = "Modificación de precio de venta sin valor cargado !!";
        public const string MsgErrorBaseCalcRangosSinValor = "Base del Cálculo Recursivo de Rangos sin Valor !!";
        public const string MsgListaDePreciosDestinoNoVacia = "La Lista de Precios Destino no se Encuentra Vacia";
        public const string MsgListaDePreciosVacia = "Lista de Precios Vacia";
        public const string MsgItemExisEnLaPresenteLista = "Item Existente en la Presente Lista";
        public const string MsgItemDeListaABorrarNoIdentificado = "Item de Lista a Borrar No Identificado";
        public const string MsgPorcenParaPrecioVtaCero = "Porcentaje para Precio de Venta Cero ¿Continúa?";
        public const string MsgQuestionPrecioVtaCero = "Precio de Venta Cero  ¿Continúa?";
        public const string MsgQuestionPartidaPrincipalModif = "Está modificando la partida principal del producto ¿Continúa?";
        public const string MsgErrorPartidaPrincipalModif = "ATENCION: La Partida Principal SL No puede tener Vencimiento!";
        public const string MsgPorcentajeInvalido1 = "Porcentaje Inválido 1";
        public const string MsgPorcentajeInvalido2 = "Porcentaje Inválido 2";
        public const string MsgPorcentajeInvalido3 = "Porcentaje Inválido 3";
        public const string MsgPorcentajeInvalido4 = "Porcentaje Inválido 4";
        public const string MsgCoefModDePreciosCero = "Coeficiente de Modificación de Precios Cero";
        public const string MsgSeDebeInformarNroDeOperacion = "Se Debe Informar un Número de Operación";
        public const string MsgTipoDeActDePreciosNoDefinida = "Tipo de Actualización de Precios no Definida";
        public const string MsgCoeficienteFueraDeRango = "Coeficiente Fuera de Rango";
        public const string MsgPorcentajeFueraDeRango = "Porcentaje Fuera de Rango";
        public const string MsgPorcenCoefFueraDeRango = "Porcentaje/Coeficiente Fuera de Rango";
        public const string MsgAtencionPrecioRango2Cero = "Atención - Precio Rango 2 Cero";
        public const string MsgAtencionPrecioRango3Cero = "Atención - Precio Rango 3 Cero";
        public const string MsgAtencionPrecioRango4Cero = "Atención - Precio Rango 4 Cero";
        public const string MsgProblemasEnDefDelRango1 = "Problemas en la Definición del Rango 1";
        public const string MsgProblemasEnDefDelRango2 = "Problemas en la Definición del Rango 2";
        public const string MsgProblemasEnDefDelRango3 = "Problemas en la Definición del Rango 3";
        public const string MsgProblemasEnDefDelRango4 = "Problemas en la Definición del Rango 4";
        public const string MsgAumentoSolicitadoMayorA100 = "AUMENTO SOLICITADO MAYOR AL 100 % ¿ CONTINUA ?";
        public const string MsgLosPreciosQuedanEnCero = "LOS PRECIOS QUEDARAN EN CERO ¿ CONTINUA ?";
        public const string MsgLosPreciosQuedanIgualAlCosto = "LOS PRECIOS QUEDARAN IGUAL AL COSTO ¿ CONTINUA ?";
        public const string MsgModDeListaAPreciosMasBajos = "MODIFICACION DE LISTA A PRECIOS MAS BAJOS ¿ CONTINUA ?";
        public const string MsgIncorporaLosProdSeleccionados = "¿INCORPORA LOS PRODUCTOS SELECCIONADOS ?";
        public const string MsgIncorporaTodosLosProdFaltantes = "¿INCORPORA TODOS LOS PRODUCTOS FALTANTES ?";
        public const string MsgEliminaTodosLosProdPresentados = "¿ELIMINA TODOS LOS PRODUCTOS PRESENTADOS ?";
        public const string MsgSeCancelaErrorEnSelecArch = "Se Cancela por Error en Selección de Archivo";
        public const string MsgIngProdDeBajaNoPermitido = "Ingreso de Producto dado de Baja No Permitido";
        

        public const string MsgOrdenCompraIngStock = "Orden de Compra ya ingresada a stock";        
        public const string MsgOrdenCompraNoIngStock = "Orden de Compra no ingresada a stock";
        public const string MsgOrdenCompraNoRecibida = "Orden de Compra no recibida o no ingresada a stock parcial";
        public const string MsgOrdenCompraAnulada = "Orden de Compra Anulada";
        public const string MsgOrdenCompraNoEncontrada = "Orden de Compra No Encontrada";        
        public const string MsgEstadoOrdenCompraInvalido = "Estado de Orden de Compra Inválido";        
        public const string MsgCambioEstadoOrdenCompraInvalido = "Cambio de Estado de Orden de Compra Inválido";
        public const string MsgCantRecibidaMayorPedida = "Se Cancela Cantidad Recibida Mayor a Cantidad Pedida";
        public const string MsgCantRecibidaSuperaMargenPedido = "La Cantidad Recibida Supera el Margen de lo Pedido";
        /// <summary>
        /// The received units fill {0}. GetMessage(MsgQstRegistrarDifRecibida, 4) gives "¿Registrar
        /// las 4 uds recibidas en la O.C.?".
        /// </summary>
        public const string MsgQstRegistrarDifRecibida = "¿Registrar las {0} uds recibidas en la O.C.?";
        public const string MsgNoDobleAccionInversa = "Doble Acción Inversa no Permitida";
        public const string MsgImposibleRevertirEmitido = "Imposible Revertir Estado Emitido";
        public const string MsgGeneraOC = "Va a Generar las Ordenes de Compra";        
        /// <summary>
        /// The order number fills {0}. The modified and requested texts nearby use the same single
        /// item.
        /// </summary>
        public const string MsgSeGeneroOrdenCompra = "Se Generó la Orden de Compra Nro. {0}";
        public const string MsgSeModificoOrdenCompra = "Se Modificó la Orden de Compra Nro. {0}";
        public const string MsgRemitoYaRecepcionado = "Remito ya recepcionado ¿Desde cargarlo?";
        public const string MsgSePidioOrdenCompra = "Orden de Compra Nro. {0} generada como Pedida";
        public const string MsgOrdenCompraOperacionNoPermitida = "El Estado de Orden de la Compra no permite realizar esta operación";
        public const string MsgOrdenCompraSinProvSelecc = "Orden de Compra a Generar sin Proveedor Seleccionado, o Vacia";
        public const string MsgCierraOrdenCompraConPendientes = "¿Está seguro de cerrar la Recepción de la Orden de Compra con Pendientes?";        
        /// <summary>
        /// The pending quantity fills {0} at the end of the text.
        /// </summary>
        public const string MsgErrorCantRecibidaMayorCantPendiente = "La Cant. Recibida Ingresada NO puede ser mayor a la Cant. Pendiente {0}";
        public const string MsgFaltaCantRecibida = "Ingrese la Cantidad Recibida!"; 
        public const string MsgCerrarRenglonRecepcion = "Se va a Cerrar el Renglón para la Recepción... No se podra ingresar mas Mercadería por el mismo";
        public const string MsgRepitaAccion = "Repita la Acción ya que estaba en un estado que no lo permitia. Se arreglo automaticamente";
        public const string MsgErrorProductoNoEsPrecioPublico = "El Producto Seleccionado  NO es de Precio Público";
        public const string MsgErrorImportesInvalidos = "El Precio Público o el Descuento son Inválidos";
        public const string MsgErrorDescuentoInvalidos = "El Descuento es Inválido";
        public const string MsgOrdenCompraNoCorrespondeAlProve = "La Orden de Compra NO corresponde al Proveedor del Comprobante";
        public const string MsgOrdenCompraNoCorrespondeALaSuc = "La Orden de Compra NO corresponde a la Sucursal del Comprobante";
        public const string MsgOrdenCompraNoCorrespondeAlDeposito = "La Orden de Compra NO corresponde al Deposito Seleccionado";
        /// <summary>
        /// The reason is appended after "Cargar". Colons in the reason are removed.
        /// </summary>
        public const string MsgOrdenCompraNoSePuedeCargar = "La Orden de Compra NO se puede Cargar {0}";
        public const string MsgWrnCostosAcordados = "El SubTotal no coincide con los Costos Acordados en la Orden de Compra. Verifique e Ingrese los Costos que No Coinciden.";
        /// <summary>
        /// The cost difference fills {0}. A decimal gets the current culture's decimal separator
        /// from ToString.
        /// </summary>
        public const string MsgQstDifCostosAcordados = "¿Desea registrar con diferencia de Costos de {0} en la recepción?";
        public const string MsgSeGeneroOrdenCliente = "Se Generó la Orden Nro. {0}";
        public const string MsgSeModificoOrdenCliente = "Se Modificó la Orden Nro. {0}";
        public const string MsgElEstadoNoEsPendienteSolicitada = "El Estado no es Pendiente ó Solicitada";
        public const string MsgElEstadoNoEsSolicitada = "El Estado no es Solicitada";
        /// <summary>
        /// The order number fills {0}. The credit-note questions below use the same layout.
        /// </summary>
        public const string MsgQuestionRecepcionar = "¿Recepcionar Orden Nro. {0}?";
        public const string MsgQuestionSolicitarNC = "¿Solicita N/C de Orden Nro. {0}?";
        public const string MsgQuestionGenerararNC = "¿Genera N/C de Orden Nro. {0}?";
        public const string MsgInicioTrazaSpoolApp = "Se inció la Aplicación, la cual será visualizada cada vez que haya un producto para ser trazado.";
        public const string MsgFaltaGtin = "Falta el GTIN del Medicamento a Confirmar";        
        public const string MsgGtinSerieRegistrado = "Ya se registró un producto con el mismo GTIN y Serie!";
        /// <summary>
        /// GTIN first, serial second. GetMessage(MsgMedNoEncontrado, "0779", "S1") gives "No se
        /// encontraron transacciones con los datos de GTIN 0779 y SERIE S1".
        /// </summary>
        public const string MsgMedNoEncontrado = "No se encontraron transacciones con los datos de GTIN {0} y SERIE {1}";
        public const string MsgTrxGtinNoEncontrado = "No se encontraron transacciones con los datos de GTIN {0}";
        /// <summary>
        /// Same two-item order as the lookup text above: GTIN, then serial.
        /// </summary>
        public const string MsgQuestionDelGtinSerie = "¿Seguro de eliminar el registro con GTIN {0} y SERIE {1}?";
        public const string MsgQuestionReconstruirTraza = "¿Seguro de Reconstruir todos los registros de Traza?";
        /// <summary>
        /// The web transaction code fills {0}. The confirmation text below takes the transaction id
        /// the same way.
        /// </summary>
        public const string MsgQuestionDelIdTrxWeb = "¿Desea Eliminar Todos los registros con Cod. Trx Web {0}?";
        public const string MsgTransaccConfirmada = "Transacción {0} confirmada satisfactoriamente!";
        public const string MsgHayTransaccYaTrazadas = "No se puede ejecutar la operación dado que existen Transacciones ya trazadas!";
        public const string MsgQuestionErrorCerrar = "Error de conexión a la base de datos, ¿Desea cerrar la aplicación?";
        public const string MsgSerieYaRegistrada = "Ya se registró la Serie del Registro Seleccionado!";
        public const string MsgTrazaSinPendientes = "No posee Productos Pendientes de Informar!";
        public const string MsgTrazaCorrecta = "Comprobante informado a ANMAT correctamente!";
        public const string MsgTrazaConError = "Hubo un error al trazar un comprobante!";
        /// <summary>
        /// In a regular string literal, "\\" is one backslash, so the user sees "Origen\Destino".
        /// </summary>
        public const string MsgFaltaEventoTiposAgentes = "Atención: Valide que el Evento y Tipo de Agentes Origen\\Destino esten seleccionados!";
        /// <summary>
        /// The product label fills {0}. The serial-number variant below has the same layout.
        /// </summary>
        public const string MsgFaltaGtinProducto = "Atención: El campo GTIN del producto {0} no se puede enviar vacío!";
        public const string MsgFaltaSerieProducto = "Atención: El campo Serie del producto {0} no se puede enviar vacío!";
        /// <summary>
        /// Quantity, then the serial range start and end.
        /// GetMessage(MsgNoCoincideCantidadConSeries, 5, "100", "103") gives "No coincide la
        /// cantidad 5 de items con el rango de serie del 100 al 103!".
        /// </summary>
        public const string MsgNoCoincideCantidadConSeries = "No coincide la cantidad {0} de items con el rango de serie del {1} al {2}!";
        public const string MsgNoCoincideCantidadEscaneada = "No coincide la cantidad de items escaneados con los del comprobante. Verifique los datos!";
        /// <summary>
        /// Selected amount first, invoice amount second. The lot text below uses the same two-item
        /// order.
        /// </summary>
        public const string MsgNoCoincideCantidades = "No coincide la cantidad de items seleccionados {0} con los de la factura {1}. Verifique los datos!"; // cantidades
        public const string MsgNoCoincideLotes = "No coincide el lote del item seleccionado {0} con el de la factura {1}. Verifique los datos!"; // lotes
        public const string MsgErrorSerieDesde = "Error en el Rango de Serie Desde ";
        public const string MsgErrorSerieHasta = "Error en el Rango de Serie Hasta ";
        /// <summary>
        /// "\n" breaks the text into two lines.
        /// </summary>
        public const string MsgNoSeRegistranItemsGtin = "No se registran productos con Gtin.\nVerifique los items que deberían ser trazados!";
        public const string MsgDifiereDireccEntrega = "Difiere Dirección de Entrega del Comprobante con la Seleccionada para Trazar. Verifique...!";
        public const string MsgTituloRemitoInterno = "Remito Interno";
        /// <summary>
        /// The label names what was not sent and goes at the end of the sentence.
        /// </summary>
        public const string MsgFaltaEnviarNotificacion = "No se registra envío de {0}";
        /// <summary>
        /// The voucher number follows "Nro.:". That colon is template text and stays.
        /// </summary>
        public const string MsgFaltaFinalizacionPedido = "Falta respuesta de Finalización del Robot... Comprobante Nro.: {0}";
        public const string MsgSeleccioneElRegistroAPreparar = "Seleccione el registro que desea Preparar";
        /// <summary>
        /// The key goes after "Clave.:". Colons inside the key label itself are removed, so a key
        /// like "A:1" shows as "A1". The following key texts behave the same.
        /// </summary>
        public const string MsgDetalleFaltaOrigen = "Detalle NO Econtrado en Pedido Original... Clave.: {0}";
        public const string MsgDetalleFaltaRobot = "Detalle NO Econtrado en Pedido Tabla de Retorno del Robot... Clave.: {0}";
        public const string MsgClaveProductoInvalida = "Clave Inválida del Producto... Clave.: {0}";
        public const string MsgDiferenciaCantRegistros = "Existen Diferencias entre los Registros Enviados Vs los Retornados... Clave.: {0}";
        public const string MsgDiferenciaCantUnd = "Existen Dif Unidades Enviadas Vs Expulsadas.. Clave.: {0}";
        public const string MsgCompEnProceso = "Comprobante en Proceso y Ya Procesado... Clave.: {0}";
        
        public const string MsgLiqFaltaSucursalTipoFact = "Falta Definir la Sucursal a Nivel de Tipo de Factura";
        public const string MsgLiqFaltaConceptoCompTipoFact = "Falta Definir el Concepto de Comprobante a Nivel de Tipo de Factura";
        public const string MsgLiqFaltaCondicionPagoTipoFact = "Falta Definir la Condición de Pago a Nivel de Tipo de Factura";
        public const string MsgLiqNoCoincideSucTipoFacConSelec = "No Coincide la Sucursal del Tipo de Factura con la Sucursal Seleccionada";
        public const string MsgLiqNoCoincideTipoFacDelTipoLiqConSelec = "No Coincide el Tipo de Factura con el definido en el Tipo de Liquidacion...Continua!";
        /// <summary>
        /// The settlement number comes after a colon that belongs to the template.
        /// </summary>
        public const string MsgLiquidacionYaLiquidadaNL = "Liquidación ya Liquidada - Nro. Liquidación: {0}";
        public const string MsgGeneraConFechaContable = "Va a Generar por Fecha de Contabilización";
        public const string MsgGeneraConFechaComprobante = "Va a Generar por Fecha de Comprobante";
        public const string MsgNOEstaHabilitadoCargaRetenciones = "No esta habilitada la carga de Retenciones a los Proveedores";
        public const string MsgEntregaTotalmenteProgramada = "La Entrega ya esta Totalmente Programada";
        public const string MsgErrorNoExisteEntregaProgramada = "No Existen Entegas Programadas";
        /// <summary>
        /// Entered quantity, sold quantity, then the item. GetMessage(MsgCantidadTotalSuperada, 12,
        /// 10, "Producto X") gives "La Cantidad total ingresada de 12 uds. supera la cantidad de 10
        /// vendidas de Producto X".
        /// </summary>
        public const string MsgCantidadTotalSuperada = "La Cantidad total ingresada de {0} uds. supera la cantidad de {1} vendidas de {2}";
        /// <summary>
        /// Scheduled total, excess, then sold quantity. For example 12, 2 and 10 read
        /// "...Programada de 12 Supera en 2 Unidades a la Cantidad Vendida de 10".
        /// </summary>
        public const string MsgCantidadTotalProgramadaSuperada = "La Cantidad Total Programada de {0} Supera en {1} Unidades a la Cantidad Vendida de {2}";
        public const string MsgErrorNoExisteComprobanteAProgramar = "No Existe Comprobante a Programar";
        public const string MsgWrnPorcentaCero = "ATENCION: En porcentaje desde ser distinto de cero!";

        public const string MsgQstInstallDriverSQLServer = "¿Instalar Driver de Base de datos?";

        /// <summary>
        /// The order-ticket label fills {0}. The cancel question below has one item in the same
        /// way.
        /// </summary>
        public const string MsgQstReimprimirComanda = "La Comanda {0} ya fue marchada. ¿Desea volverlo a hacer?";
        public const string MsgQstCancelarComanda = "¿Cancela Comanda de {0}?";
        /// <summary>
        /// The cash amount goes between "Retirar" and "de Efectivo".
        /// </summary>
        public const string MsgQstRetirarEfectivoCaja = "¿Retirar {0} de Efectivo de la Caja?";
        public const string MsgQstMesasPendientes = "Aún tiene Mesas pendientes! ¿Desea cerrar el turno?";
        public const string MsgQstPedidosPendientes = "Aún tiene Pedidos pendientes! ¿Desea cerrar el turno?";

        /// <summary>
        /// POS name first, error text second. The colon between them is template text, while colons
        /// inside the error label are removed.
        /// </summary>
        public const string MsgErrorCrearMecadoPagoPOS = "Error al crear Mercado Pago POS {0}: {1}";
        public const string MsgCancelarCobroMercadoPago = "¿Cancela Cobro de Mercado Pago?";
        public const string MsgCancelarCobroMercadoPagoPrev = "¿Cancela Cobro de Mercado Pago Anterior?";
        public const string MsgQstConfirmarImpresionTicket = "¿Imprimir Ticket?";

        /// <summary>
        /// Formats a template with one label. When isDateTimeFormat is true, ReplaceAndTrim keeps
        /// colons, so "10:30" stays "10:30" instead of "1030". A string label followed by a bool
        /// binds here. A non-string label followed by a bool binds to the object overload instead,
        /// and the bool becomes a second label such as "True".
        /// </summary>
        public static string GetMessage(string message, string label1, bool isDateTimeFormat)
        {
            // The try covers the cleaning and formatting. A template whose items go past {0}
            // raises FormatException with a single argument, and the caught case returns the raw
            // text.
            try
            {
                // A null label skips formatting, so the template is returned with its braces
                // visible, for example MsgGeneracionOk still ending in "{0}".
                if (label1 == null) return message;
                else return String.Format(message, ReplaceAndTrim(label1, isDateTimeFormat));
            }
            catch
            {
                // Any exception lands here, including FormatException and the
                // ArgumentNullException that String.Format raises for a null template. Because the
                // template is returned, a null message comes back as null.
                return message;
            }
        }

        /// <summary>
        /// Turns up to three objects into text with ToString and forwards them as labels 1 to 3,
        /// with labels 4 to 6 set to null. A null object stays null and ends the cascade at that
        /// point. ToString runs before the forwarded call, outside its try, so an exception from it
        /// reaches the caller.
        /// </summary>
        public static string GetMessage(string message, object label1, object label2 = null, object label3 = null)
        {
            // The seven-argument call matches only the string overload, which applies the cascade
            // and catches formatting errors.
            return GetMessage(message, label1?.ToString(), label2?.ToString(), label3?.ToString(), null, null, null);
        } 
        /// <summary>
        /// Fills up to six items from labels taken in order. The first null label ends the list, so
        /// GetMessage(m, "a", null, "c") formats with "a" alone. If m refers to {2}, the resulting
        /// FormatException returns m unchanged.
        /// </summary>
        public static string GetMessage(string message, string label1 = null,
            string label2 = null, string label3 = null, string label4 = null,
            string label5 = null, string label6 = null)
        {
            // Every branch below can throw on a bad template or a missing index, and the catch
            // turns those failures into the unformatted text.
            try
            {
                // Each branch runs only when all earlier labels are non-null, so ReplaceAndTrim
                // never receives null. Labels after the first null are ignored even when they have
                // a value.
                if (label1 == null)
                    return message;
                else if (label2 == null)
                    return String.Format(message, ReplaceAndTrim(label1));
                else if (label3 == null)
                    return String.Format(message, ReplaceAndTrim(label1), ReplaceAndTrim(label2));
                else if (label4 == null)
                    return String.Format(message, ReplaceAndTrim(label1), ReplaceAndTrim(label2), ReplaceAndTrim(label3));
                else if (label5 == null)
                    return String.Format(message, ReplaceAndTrim(label1), ReplaceAndTrim(label2), ReplaceAndTrim(label3),
                        ReplaceAndTrim(label4));
                else if (label6 == null)
                    return String.Format(message, ReplaceAndTrim(label1), ReplaceAndTrim(label2), ReplaceAndTrim(label3),
                        ReplaceAndTrim(label4), ReplaceAndTrim(label5));
                else
                    return String.Format(message, ReplaceAndTrim(label1), ReplaceAndTrim(label2), ReplaceAndTrim(label3),
                        ReplaceAndTrim(label4), ReplaceAndTrim(label5), ReplaceAndTrim(label6));
            }
            catch
            {
                // Any failure, whether from String.Format or from a null template, returns the
                // template as it is, so a caller gets at least the fixed text.
                return message;
            }
        }

        /// <summary>
        /// Cleans one label before formatting. It removes every occurrence of the fixed type name
        /// and, unless isDateTimeFormat is true, every colon, then trims spaces at both ends. For
        /// example, "System.Windows.Controls.ContentControl: Total" becomes "Total". It calls
        /// Replace on the label, so a null label would throw; the callers pass only non-null
        /// labels.
        /// </summary>
        private static string ReplaceAndTrim(string label, bool isDateTimeFormat = false)
        {
            // The literal text removed from labels, matched case-sensitively by Replace. With
            // isDateTimeFormat true, "System.Windows.Controls.ContentControl: 10:30" leaves ":
            // 10:30", because the colon after the name is kept along with the time colons.
            string val = "System.Windows.Controls.ContentControl";
            // Colons are removed before the type name, so on this path the name is still matched
            // whole. Either way the trim comes last, so spaces left behind by a removal are cut
            // from the ends.
            if (isDateTimeFormat)
                return label.Replace(val, String.Empty).Trim();
            else
                return label.Replace(":", String.Empty).
                    Replace(val, String.Empty).Trim();
        }
    }
}
