// Stand-in for the fiscal printer's vendor driver hfl.argentina (a device that cannot be had here):
// only the members HasarManager calls. The printer keeps the document in progress, numbers each
// closed document from the count of its type, counts the day's documents and the Z closings, keeps
// the user lines, and throws when a call comes in the wrong state. Its state belongs to the address
// and port it is reached at, so every driver connected there sees the same printer.
using System;
using System.Collections.Generic;

namespace hfl.argentina
{
    public class HasarImpresoraFiscalRG3561
    {
        public enum TiposComprobante { Ticket, FacturaA, FacturaB, FacturaC, NotaDebitoA, NotaDebitoB, NotaCreditoA, NotaCreditoB, NotaCreditoC, ReciboA, ReciboB, RemitoC, DocumentoNoFiscal, DocumentoNoFiscalHomologado, DocumentoNoFiscalHomologadoCambio }
        public enum CondicionesIVA { NoGravado, RespExento, RespInscripto }
        public enum ModosDeMonto { ConImpuestosInternos, SinImpuestosInternos }
        public enum ModosDeImpuestosInternos { ImpuestosInternosInformados, PrecioNetoMasImptoInterno }
        public enum ModosDeDisplay { INFORMACION_Y_PRECIO }
        public enum ModosDePrecio { ConIVA, SinIVA }
        public enum ModosDePago { ConIva, DevolucionSinIva }
        public enum TiposDeAjustes { DescuentoAPie, RecargoAPie }
        public enum TipoReporte { ZetaAbierta, ZetaCerrada }
        public enum TipoReporteAuditoria { Detalle, ReporteGlobal }
        public enum TiposTributos { ImpLoc, RetencionDeIVAOPercepcion }
        public enum TiposDeResponsabilidadesCliente { ConsumidorFinal, Monotributo, NoResponsable, RespExento, RespInscripto, RespNoInscripto }
        public enum TiposDeDocumentoCliente { CUIT, CedulaIdentidad, DNI, Documento, LibretaCivica, LibretaEnrolamiento, Pasaporte }
        public enum TiposDeResponsabilidadesImpresor { ResponsableInscripto, ResponsableExento, Monotributista, Monotributo_Social }
        public enum TiposDeCodigoDeBarras { EAN8, EAN13, UPCA, UPCE }
        public enum ImpresionNumeroCodigoDeBarras { Imprime, NoImprime }
        public enum ImpresionCodigoDeBarras { Nunca, AntesDelCierreDelDocumento }
        public enum ImpresionSubtotal { Imprime }
        public enum TiposDeEstacion { EstacionReceipt }
        public enum ZonasDeLineasDeUsuario { EncabezadoPrimeraZona, EncabezadoSegundaZona, ColaPrimeraZona, ColaSegundaZona, TextoFantasia }
        public enum Capacidades { RollosDeAuditoria }
        public enum Configuracion { LimiteMontoParaIdentificarAlConsumidorFinal, ImprimeCambio, ImpresionLeyendaOpcional, ComandoAlImprimirGenerico, ImpresionDeMarco, ConfiguracionDeSonido, AltoDeHojaEnDecimas, AnchoDeHojaEnDecimas, EstacionDeImpresionDeReportesX, ModoDeImpresionDeComprobantesCNR, ChequeaDesbordeDeExcesoDeDefinicionDelComprobante }

        public class RespuestaCerrarDocumento
        {
            internal int Numero;
            public int getNumeroComprobante() { return Numero; }
        }

        public class RespuestaCerrarJornadaFiscal
        {
        }

        public class RespuestaConsultarZona
        {
            internal string Descripcion;
            public string getDescripcion() { return Descripcion; }
        }

        public class RespuestaConsultarSubtotal
        {
            internal double Subtotal;
            public double getSubtotal() { return Subtotal; }
        }

        public class RespuestaConsultarFechaHora
        {
            internal DateTime Fecha;
            internal TimeSpan Hora;
            public DateTime getFecha() { return Fecha; }
            public TimeSpan getHora() { return Hora; }
        }

        /// <summary>
        /// No configuration is ever loaded into the stand-in, so every setting reads empty.
        /// </summary>
        public class RespuestaConsultarConfiguracionImpresoraFiscal
        {
            public string getValor() { return ""; }
        }

        /// <summary>
        /// The stand-in was never initialized by a technician, so its data are the empty defaults.
        /// </summary>
        public class RespuestaConsultarDatosInicializacion
        {
            public TiposDeResponsabilidadesImpresor getResponsabilidadIVA() { return TiposDeResponsabilidadesImpresor.ResponsableInscripto; }
            public string getCUIT() { return ""; }
            public string getRazonSocial() { return ""; }
            public string getRegistro() { return ""; }
            public int getNumeroPos() { return 0; }
            public DateTime getFechaInicioActividades() { return DateTime.MinValue; }
            public string getIngBrutos() { return ""; }
        }

        public class EstadoAuxiliar
        {
            public bool getModoEntrenamiento() { return false; }
        }

        /// <summary>
        /// The last closed document and the counts of the fiscal day (since the last closed Z).
        /// </summary>
        public class RespuestaConsultarEstado
        {
            internal TiposComprobante CodigoComprobante;
            internal int NumeroUltimoComprobante, CantidadCancelados, CantidadEmitidos;
            internal Documento EnCurso;
            public EstadoAuxiliar EstadoAuxiliar = new EstadoAuxiliar();
            public TiposComprobante getCodigoComprobante() { return CodigoComprobante; }
            public int getNumeroUltimoComprobante() { return NumeroUltimoComprobante; }
            public string getEstadoInterno() { return EnCurso == null ? "EnEspera" : "ComprobanteAbierto"; }
            public int getCantidadCancelados() { return CantidadCancelados; }
            public int getCantidadEmitidos() { return CantidadEmitidos; }
            public bool getComprobanteEnCurso() { return EnCurso != null; }
        }

        /// <summary>
        /// The document in progress: its type, printed lines, payments and running total with IVA.
        /// </summary>
        internal class Documento
        {
            public TiposComprobante Tipo;
            public List<string> Lineas = new List<string>();
            public List<string> Pagos = new List<string>();
            public double Subtotal, UltimaIva;
        }

        /// <summary>
        /// What the printer itself holds. The customer data and the associated document are loaded
        /// for the next or the open document and dropped when it ends.
        /// </summary>
        private class Impresora
        {
            public Documento Abierto;
            public string Cliente;
            public int DocumentoAsociado;
            public Dictionary<TiposComprobante, int> Numeros = new Dictionary<TiposComprobante, int>();
            public TiposComprobante UltimoTipo;
            public int UltimoNumero, Emitidos, Cancelados, Zetas;
            public Dictionary<string, string> Zonas = new Dictionary<string, string>();
        }

        private static readonly Dictionary<string, Impresora> impresoras = new Dictionary<string, Impresora>();
        private Impresora impresora;

        public void conectar(string direccion)
        {
            conectar(direccion, 0);
        }

        public void conectar(string direccion, int puerto)
        {
            lock (impresoras)
            {
                if (!impresoras.TryGetValue(direccion + ":" + puerto, out impresora))
                {
                    impresora = new Impresora();
                    impresoras.Add(direccion + ":" + puerto, impresora);
                }
            }
        }

        /// <summary>
        /// Nothing goes over a wire here, so the timeouts and the wire log have nothing to act on.
        /// </summary>
        public void establecerTiempoDeEspera(int tiempo) { }
        public void establecerTiempoDeEsperaLecturaEscritura(int tiempo) { }
        public void archivoRegistro(string archivo) { }

        /// <summary>
        /// Drops the connection; the printer keeps its state.
        /// </summary>
        public void abortar()
        {
            impresora = null;
        }

        private Impresora Equipo()
        {
            if (impresora == null) throw new InvalidOperationException("Impresora fiscal no conectada");
            return impresora;
        }

        private Documento Abierto()
        {
            Documento documento = Equipo().Abierto;
            if (documento == null) throw new InvalidOperationException("No hay comprobante abierto");
            return documento;
        }

        private void SinDocumentoAbierto()
        {
            if (Equipo().Abierto != null) throw new InvalidOperationException("Hay un comprobante abierto: " + impresora.Abierto.Tipo);
        }

        public void AbrirDocumento(TiposComprobante tipo)
        {
            SinDocumentoAbierto();
            impresora.Abierto = new Documento { Tipo = tipo };
        }

        /// <summary>
        /// Numbers the document from the count of its type. Documents of letter A need the buyer's
        /// data.
        /// </summary>
        public RespuestaCerrarDocumento CerrarDocumento()
        {
            Documento documento = Abierto();
            if (documento.Tipo.ToString().EndsWith("A") && impresora.Cliente == null) throw new InvalidOperationException("Faltan los datos del comprador");

            impresora.Numeros.TryGetValue(documento.Tipo, out int numero);
            impresora.Numeros[documento.Tipo] = ++numero;
            impresora.UltimoTipo = documento.Tipo;
            impresora.UltimoNumero = numero;
            impresora.Emitidos++;
            impresora.Abierto = null;
            impresora.Cliente = null;
            impresora.DocumentoAsociado = 0;
            return new RespuestaCerrarDocumento { Numero = numero };
        }

        /// <summary>
        /// Drops the open document; it takes no number.
        /// </summary>
        public void Cancelar()
        {
            Abierto();
            impresora.Abierto = null;
            impresora.Cliente = null;
            impresora.DocumentoAsociado = 0;
            impresora.Cancelados++;
        }

        public void PedirReimpresion()
        {
            if (Equipo().UltimoNumero == 0) throw new InvalidOperationException("No hay comprobante para reimprimir");
        }

        /// <summary>
        /// A price without IVA gets the item's rate added when the item is taxed. Items go before
        /// payments.
        /// </summary>
        public void ImprimirItem(string descripcion, double cantidad, double precio, CondicionesIVA condicion, double iva, ModosDeMonto modoMonto, ModosDeImpuestosInternos modoImpuestos, double impuestosInternos, ModosDeDisplay display, ModosDePrecio modoPrecio, string codigo)
        {
            Documento documento = Abierto();
            if (documento.Pagos.Count > 0) throw new InvalidOperationException("No se admiten items despues de un pago");

            double importe = cantidad * precio * (modoPrecio == ModosDePrecio.SinIVA && condicion == CondicionesIVA.RespInscripto ? 1 + iva / 100 : 1);
            documento.Lineas.Add(descripcion + " " + importe);
            documento.Subtotal += importe;
            documento.UltimaIva = condicion == CondicionesIVA.RespInscripto ? iva : 0;
        }

        /// <summary>
        /// Discounts the last item, at its rate when the amount is without IVA.
        /// </summary>
        public void ImprimirDescuentoItem(string descripcion, double monto, ModosDeDisplay display, ModosDePrecio modoPrecio)
        {
            Documento documento = Abierto();
            double importe = monto * (modoPrecio == ModosDePrecio.SinIVA ? 1 + documento.UltimaIva / 100 : 1);
            documento.Lineas.Add(descripcion + " -" + importe);
            documento.Subtotal -= importe;
        }

        /// <summary>
        /// A foot adjustment spans every rate, so its amount is taken as given.
        /// </summary>
        public void ImprimirAjuste(string descripcion, double monto, ModosDeDisplay display, ModosDePrecio modoPrecio, string codigo, TiposDeAjustes tipo)
        {
            Documento documento = Abierto();
            double importe = tipo == TiposDeAjustes.DescuentoAPie ? -monto : monto;
            documento.Lineas.Add(descripcion + " " + importe);
            documento.Subtotal += importe;
        }

        public void ImprimirOtrosTributos(TiposTributos tipo, string descripcion, double alicuota, double monto)
        {
            Documento documento = Abierto();
            documento.Lineas.Add(descripcion + " " + monto);
            documento.Subtotal += monto;
        }

        public void ImprimirPago(string descripcion, double monto, ModosDePago modo)
        {
            Abierto().Pagos.Add(descripcion + " " + (modo == ModosDePago.DevolucionSinIva ? -monto : monto));
        }

        public void ImprimirTextoFiscal(Hasar_Funcs.AtributosDeTexto atributos, string texto)
        {
            Abierto().Lineas.Add(texto);
        }

        public void ImprimirTextoGenerico(Hasar_Funcs.AtributosDeTexto atributos, string texto)
        {
            Abierto().Lineas.Add(texto);
        }

        public void ImprimirConceptoRecibo(string texto)
        {
            Abierto().Lineas.Add(texto);
        }

        public void CargarCodigoBarras(TiposDeCodigoDeBarras tipo, string dato, ImpresionNumeroCodigoDeBarras numero, ImpresionCodigoDeBarras cuando)
        {
            Abierto().Lineas.Add(dato);
        }

        public void CargarDatosCliente(string nombre, string documento, TiposDeResponsabilidadesCliente responsabilidad, TiposDeDocumentoCliente tipoDocumento, string domicilio, string domicilio2, string domicilio3, string domicilio4)
        {
            Equipo().Cliente = string.Join(" ", nombre, tipoDocumento, documento, responsabilidad, domicilio, domicilio2, domicilio3, domicilio4);
        }

        public void CargarDocumentoAsociado(int numero)
        {
            Equipo().DocumentoAsociado = numero;
        }

        public RespuestaConsultarSubtotal ConsultarSubtotal()
        {
            return new RespuestaConsultarSubtotal { Subtotal = Abierto().Subtotal };
        }

        public RespuestaConsultarSubtotal ConsultarSubtotal(ImpresionSubtotal impresion, ModosDeDisplay display)
        {
            Abierto().Lineas.Add("Subtotal " + impresora.Abierto.Subtotal);
            return ConsultarSubtotal();
        }

        /// <summary>
        /// A closed Z ends the fiscal day and starts its counts again; an open Z (an X report) only
        /// reports. Neither is taken with a document open.
        /// </summary>
        public RespuestaCerrarJornadaFiscal CerrarJornadaFiscal(TipoReporte tipo)
        {
            SinDocumentoAbierto();
            if (tipo == TipoReporte.ZetaCerrada)
            {
                impresora.Zetas++;
                impresora.Emitidos = 0;
                impresora.Cancelados = 0;
            }
            return new RespuestaCerrarJornadaFiscal();
        }

        public void ReportarZetasPorFecha(DateTime desde, DateTime hasta, TipoReporteAuditoria tipo)
        {
            SinDocumentoAbierto();
        }

        public void ReportarZetasPorNumeroZeta(int desde, int hasta, TipoReporteAuditoria tipo)
        {
            SinDocumentoAbierto();
            if (desde < 1 || hasta < desde || hasta > impresora.Zetas) throw new InvalidOperationException("No hay cierres Z del " + desde + " al " + hasta);
        }

        /// <summary>
        /// Writes a user line, or erases it when the attributes say so.
        /// </summary>
        public void ConfigurarZona(int linea, Hasar_Funcs.AtributosDeTexto atributos, string texto, TiposDeEstacion estacion, ZonasDeLineasDeUsuario zona)
        {
            if (atributos.BorradoTexto) Equipo().Zonas.Remove(zona + ":" + linea);
            else Equipo().Zonas[zona + ":" + linea] = texto;
        }

        public RespuestaConsultarZona ConsultarZona(int linea, TiposDeEstacion estacion, ZonasDeLineasDeUsuario zona)
        {
            Equipo().Zonas.TryGetValue(zona + ":" + linea, out string texto);
            return new RespuestaConsultarZona { Descripcion = texto ?? "" };
        }

        public RespuestaConsultarEstado ConsultarEstado()
        {
            Impresora equipo = Equipo();
            return new RespuestaConsultarEstado
            {
                CodigoComprobante = equipo.UltimoTipo,
                NumeroUltimoComprobante = equipo.UltimoNumero,
                CantidadCancelados = equipo.Cancelados,
                CantidadEmitidos = equipo.Emitidos,
                EnCurso = equipo.Abierto
            };
        }

        /// <summary>
        /// The printer's clock, to the second.
        /// </summary>
        public RespuestaConsultarFechaHora ConsultarFechaHora()
        {
            Equipo();
            DateTime ahora = DateTime.Now;
            return new RespuestaConsultarFechaHora { Fecha = ahora.Date, Hora = new TimeSpan(ahora.Hour, ahora.Minute, ahora.Second) };
        }

        public RespuestaConsultarConfiguracionImpresoraFiscal ConsultarConfiguracionImpresoraFiscal(Configuracion configuracion)
        {
            Equipo();
            return new RespuestaConsultarConfiguracionImpresoraFiscal();
        }

        public RespuestaConsultarDatosInicializacion ConsultarDatosInicializacion()
        {
            Equipo();
            return new RespuestaConsultarDatosInicializacion();
        }

        public void ConsultarCapacidadesImpresoraFiscal(Capacidades capacidad)
        {
            Equipo();
        }

        public void AvanzarPapelEstacionTique(int lineas)
        {
            Equipo();
        }

        public void AvanzarPapelEstacionAuditoria(int lineas)
        {
            Equipo();
        }

        public void AbrirCajonDinero()
        {
            Equipo();
        }
    }
}
