/*
 * Wraps one fiscal printer object and turns the host program's calls into printer commands:
 * connecting, opening fiscal and non-fiscal documents, printing items, discounts, surcharges,
 * taxes, payments and text, closing documents, running daily closings and reports, and editing
 * header and trailer lines. A typical sale connects with Conectar, opens a document with one of
 * the Abrir methods, adds lines with ImprimirItem, ImprimirPago and similar calls, then finishes
 * with Cerrar, which returns the receipt number. All calls share the single `hasarc` field, so one
 * document is built at a time, in call order. Query methods either return strings or write them to
 * fiscal.rsp or to a caller-given file. The bool methods return the value of Errores, which is
 * always true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DalraRio.Hasar
{
    public class HasarManager
    {
        /// <summary>
        /// The one printer object every method talks to; the open document, connection and timeouts
        /// all live inside it, so calls from different places in the program go into the same
        /// current document.
        /// </summary>
        hfl.argentina.HasarImpresoraFiscalRG3561 hasarc = new hfl.argentina.HasarImpresoraFiscalRG3561();

        public HasarManager()
        {
            // Makes code-page encodings such as 437 available through Encoding.GetEncoding; on
            // .NET Core and later Asc would throw NotSupportedException without this registration.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Queries the printer state once and joins label/value pairs into one string with no
        /// separators between them, e.g. "Estado Interno: X" runs straight into "Cantidad
        /// Cancelados: Y".
        /// </summary>
        public string GetEstado()
        {
            var estado = hasarc.ConsultarEstado();

            StringBuilder builder = new StringBuilder();
            builder.Append("Modo Entrenamiento: " + estado.EstadoAuxiliar.getModoEntrenamiento().ToString());
            builder.Append("Modo Entrenamiento: " + estado.EstadoAuxiliar.getModoEntrenamiento().ToString());
            builder.Append("Estado Interno: " + estado.getEstadoInterno().ToString());
            builder.Append("Cantidad Cancelados: " + estado.getCantidadCancelados().ToString());
            builder.Append("Cantidad Emitidos: " + estado.getCantidadEmitidos().ToString());
            builder.Append("Codigo Comprobante: " + estado.getCodigoComprobante().ToString());
            builder.Append("Comprobante en Curso: " + estado.getComprobanteEnCurso().ToString());
            builder.Append("Numero Ultimo Comprobante: " + estado.getNumeroUltimoComprobante().ToString());

            return builder.ToString();
        }

        /// <summary>
        /// Imprime un documento no fiscal.
        /// </summary>
        /// <returns>Numero de comprobante</returns>
        public int ImprimirDNF(List<String> LineasTexto)
        {
            //abre documento no fiscal
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.DocumentoNoFiscal);

            // One attribute set is built and reused for every line, so each line of the non-fiscal
            // document is printed centered.
            hfl.argentina.Hasar_Funcs.AtributosDeTexto Atributos = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            Atributos.setCentrado(true);

            // Imprima cada fila del comprobante no fiscal
            foreach (var item in LineasTexto)
            {
                // Lines are printed in list order; an empty list still opens and then closes an
                // empty non-fiscal document.
                hasarc.ImprimirTextoGenerico(Atributos, item);
            }

            // Finalizar documento
            return Cerrar();
        }

        /// <summary>
        /// Picks the document type from Letra and opens it; the attribute object built afterwards
        /// is not passed to the printer.
        /// </summary>
        public void Abrir(String Letra)
        {
            // A null or empty letter means a plain ticket; any other value goes through
            // AbrirDocumento's letter table.
            if (string.IsNullOrEmpty(Letra))
            {
                AbrirTicket();
            }
            else
            {
                AbrirDocumento(Letra);
            }

            hfl.argentina.Hasar_Funcs.AtributosDeTexto Atributos = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            Atributos.setNegrita(true);
            Atributos.setDobleAncho(true);
            Atributos.setCentrado(true);
        }

        /// <summary>
        /// Prints one sale line from decimal values, converting them to double for the printer call
        /// and choosing the VAT condition from the rate.
        /// </summary>
        public void ImprimirItem(String Descripcion, decimal Cantidad, decimal PrecioUnitario, decimal PorcentajeIva)
        {
            // Descriptions are cut to their first 30 characters, e.g. a 42-character text keeps
            // characters 0 to 29.
            if (Descripcion.Length > 30)
            {
                Descripcion = Descripcion.Substring(0, 30);
            }
            // A zero price is replaced with 0.001 before it reaches the printer, so a free item
            // goes out with a minimal non-zero unit price.
            if (PrecioUnitario == 0)
            {
                PrecioUnitario = 0.001m;
            }

            // Any positive rate marks the item as Responsable Inscripto; a rate of 0 or below
            // marks it as exempt.
            hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA CondicionIva = PorcentajeIva > 0 ? hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto : hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespExento;

            hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay ModoDisplay = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO;
            hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio Modoprecio = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA;
            hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto otro = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos;
            hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos otro2 = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.PrecioNetoMasImptoInterno;

            // Internal tax is passed as 0.0 with price mode ConIVA, so PrecioUnitario is taken as
            // a price that already includes VAT.
            hasarc.ImprimirItem(Descripcion, (double)Cantidad, (double)PrecioUnitario, CondicionIva, (double)PorcentajeIva, otro, otro2, 0.0, ModoDisplay, Modoprecio, "1");



        }

        /// <summary>
        /// Prints a payment line in ConIva mode, with the description cut to 30 characters and the
        /// decimal amount converted to double.
        /// </summary>
        public void ImprimirPago(String Descripcion, decimal Importe)
        {
            if (Descripcion.Length > 30)
            {
                Descripcion = Descripcion.Substring(0, 30);
            }

            hasarc.ImprimirPago(Descripcion, Convert.ToDouble(Importe), hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePago.ConIva);
        }

        /// <summary>
        /// Prints a fixed sample invoice of type FacturaC: one bold, double-width, centered fiscal
        /// text line, one 5.40 item at 21% VAT, a 20.50 cash payment, then closes the document.
        /// </summary>
        public void ImprimirTest()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaC);
            hfl.argentina.Hasar_Funcs.AtributosDeTexto Atributos = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            Atributos.setNegrita(true);
            Atributos.setDobleAncho(true);
            Atributos.setCentrado(true);
            hasarc.ImprimirTextoFiscal(Atributos, "Texto Fiscal 1");
            hasarc.ImprimirItem("PLU 2015", 1, 5.40, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto, 21, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.PrecioNetoMasImptoInterno, 0, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA, "123");
            hasarc.ImprimirPago("Efectivo ya", 20.50, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePago.ConIva);
            // The close response is not read here, so the sample's receipt number is not returned.
            hasarc.CerrarDocumento();
        }

        /// <summary>
        /// Cerrar jornada fiscal
        /// </summary>
        public void CerrarJornadaFiscal()
        {
            //Cerrar jornada fiscal
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaCerrarJornadaFiscal estado = hasarc.CerrarJornadaFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporte.ZetaCerrada);
        }

        /// <summary>
        /// Same call as CerrarJornadaFiscal but with ZetaAbierta instead of ZetaCerrada; the
        /// response is kept in a local and not returned.
        /// </summary>
        public void CerrarJornadaParcial()
        {
            //Cerrar jornada parcial
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaCerrarJornadaFiscal estado = hasarc.CerrarJornadaFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporte.ZetaAbierta);
        }

        /// <summary>
        /// Conecto
        /// </summary>
        public void Conectar(string ipAddress, int port, int tiempoEspera, int tiempoEsperaLecturaEscritura, string archivoRegistro)
        {
            // A positive port selects the overload that takes an explicit port; zero or a negative
            // value uses the overload with only the address.
            if(port > 0)
            {
                hasarc.conectar(ipAddress, port);
            }
            else
            {
                hasarc.conectar(ipAddress);
            }

            // Timeouts and the log file path are set after the connection call, on the same
            // printer object.
            hasarc.establecerTiempoDeEspera(tiempoEspera);
            hasarc.establecerTiempoDeEsperaLecturaEscritura(tiempoEsperaLecturaEscritura);
            hasarc.archivoRegistro(archivoRegistro);
        }

        /// <summary>
        /// Abre un ticket generico
        /// </summary>
        public bool AbrirTicket()
        {
            // Opens a plain ticket; like the other Abrir methods it only starts the document, and
            // items, payments and Cerrar must follow.
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.Ticket);
            return Errores("AbrirTicket");
        }

        public bool AbrirFacturaA()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaA);
            return Errores("AbrirTicketA");
        }

        /// <summary>
        /// Returns true directly without going through Errores; the result is the same because
        /// Errores also returns true.
        /// </summary>
        public bool AbrirFacturaB()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaB);
            return true;
        }

        public bool AbrirNotaDebitoA()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaDebitoA);
            return true;
        }

        public bool AbrirNotaDebitoB()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaDebitoB);
            return true;
        }

        public bool AbrirReciboA()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.ReciboA);
            return true;
        }

        public bool AbrirReciboB()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.ReciboB);
            return true;
        }

        /// <summary>
        /// Maps a one-letter code to a document type and opens it. The match is case-sensitive: "A"
        /// and "B" open invoices, "D" and "E" open debit notes, "a" and "b" open receipts.
        /// </summary>
        public bool AbrirDocumento(String letra)
        {
            // Any letter that is not listed, such as "C" or "x", opens nothing, yet the method
            // still returns true.
            switch (letra)
            {
                case "A":hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaA);break;
                case "B": hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaB); break;
                case "D": hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaDebitoA); break;
                case "E": hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaDebitoB); break;
                case "a": hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.ReciboA); break;
                case "b": hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.ReciboB); break;
            }
            return true;
        }

        public bool AbrirDocumentoNoFiscal()
        {
            hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.DocumentoNoFiscal);
            return Errores("AbrirDocNofiscal");
        }

        /// <summary>
        /// Prints one item from string-coded options. VAT 0 gives NoGravado and any other rate
        /// gives RespInscripto; preciobase "TOTAL" gives ConIVA and anything else SinIVA; otro
        /// "OTRO" gives ConImpuestosInternos and anything else SinImpuestosInternos. Those three
        /// choices make the eight branches below.
        /// </summary>
        public bool ImprimirItem(double cantidad, double preciounitario, string preciobase, double mIva, double  mImpuesto, string otro, string descripcion)
        {
	        // A zero price becomes 0.001 so the printer gets a non-zero unit price.
	        if(preciounitario==0)
	        {
                preciounitario = 0.001;
	        }

	        // Rates above 100 are taken as given in hundredths, e.g. 2100 becomes 21; a value of
	        // exactly 100 stays as it is.
	        if(mIva>100) mIva =mIva/100;

	        // The length test uses the trimmed text but the cut uses the original, so "  ABC…"
	        // keeps its leading spaces within the 20 characters.
	        if(descripcion.Trim().Length>20) descripcion=descripcion.Substring(0,20);
	        // VAT is compared for exact equality with 0, so a tiny non-zero value such as 0.0001
	        // still selects RespInscripto.
	        if(mIva==0){
		        // ToUpper makes "total", "Total" and "TOTAL" all match; preciobase and otro must
		        // not be null, or ToUpper throws NullReferenceException.
		        if(preciobase.ToUpper()=="TOTAL")
		        {
			        // In every branch the internal tax amount mImpuesto is sent with mode
			        // ImpuestosInternosInformados; only the ModosDeMonto value changes with otro.
			        if(otro.ToUpper()=="OTRO")
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.NoGravado, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA, "1");
            }
			        else
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.NoGravado, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.SinImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA, "1");
            }
		        }
		        else
		        {
			        if(otro.ToUpper()=="OTRO")
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.NoGravado, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "1");
            }
			        else
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.NoGravado, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.SinImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "1");
            }
		        }
	        }else{
		        if(preciobase.ToUpper()=="TOTAL")
		        {
			        if(otro.ToUpper()=="OTRO")
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA, "1");
            }
			        else
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.SinImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA, "1");
            }
		        }
		        else
		        {
			        if(otro.ToUpper()=="OTRO")
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.ConImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "1");
            }
			        else
			        {
				        hasarc.ImprimirItem(descripcion, cantidad, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.RespInscripto, mIva, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.SinImpuestosInternos, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.ImpuestosInternosInformados, mImpuesto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "1");
            }
		        }
	        }
	        // Reached after whichever of the eight calls ran; the method returns Errores' result,
	        // not anything taken from the printer call.
	        return Errores("ImprimirItem");
        }

        /// <summary>
        /// Prints a discount on the last item. mIva is accepted but not passed to the printer; only
        /// preciobase decides whether the amount is treated as ConIVA or SinIVA.
        /// </summary>
        public bool ImprimirDescuento( double preciounitario, string preciobase, double mIva, string descripcion)
        {
            if (descripcion.Trim().Length > 20) descripcion = descripcion.Substring(0, 20);
	        // "TOTAL" in any letter case means the amount includes VAT; any other value means it
	        // does not.
	        if(preciobase.ToUpper()=="TOTAL")
	        {
		        hasarc.ImprimirDescuentoItem(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA);
	        } else {
		        hasarc.ImprimirDescuentoItem(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA);
	        }
	        return Errores("ImprimirDescuento");
        }

        /// <summary>
        /// Prints a footer discount over the whole document using the DescuentoAPie adjustment,
        /// with the description cut to 20 characters.
        /// </summary>
        public bool ImprimirDescuentoGral(double preciounitario, string preciobase, double mIva, string descripcion)
        {
            if (descripcion.Trim().Length > 20) descripcion = descripcion.Substring(0, 20);
            // An empty string goes in the adjustment call's code argument; only the price mode
            // changes between the two calls.
            if(preciobase.ToUpper()=="TOTAL")
                hasarc.ImprimirAjuste(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA,"", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeAjustes.DescuentoAPie);
            else
                hasarc.ImprimirAjuste(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeAjustes.DescuentoAPie);
	        return Errores("ImprimirDescuentoGral");
        }

        /// <summary>
        /// Same as ImprimirDescuentoGral but with the RecargoAPie adjustment, so the amount is
        /// added to the document instead of taken off.
        /// </summary>
        public bool ImprimirRecargoGral(double preciounitario, string preciobase, double mIva, string descripcion)
        {

            if (descripcion.Trim().Length > 20) descripcion = descripcion.Substring(0, 20);
            if(preciobase.ToUpper()=="TOTAL")
                hasarc.ImprimirAjuste(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.ConIVA,"", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeAjustes.RecargoAPie);
            else
                hasarc.ImprimirAjuste(descripcion, preciounitario, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.SinIVA, "", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeAjustes.RecargoAPie);


            return Errores("ImprimirRecargoGral");
        }


        /// <summary>
        /// Imprime la cadena de texto recibida como texto fiscal; si comienza con '?' la imprime
        /// en negrita y doble ancho
        /// </summary>
        /// <param name="cadena">Texto que desea ser impreso</param>
        public bool ImprimirTextoFiscal(string cadena)
        {
            // Starts with an attribute object that is not changed, so text without the marker
            // prints in the printer's default style.
            hfl.argentina.Hasar_Funcs.AtributosDeTexto Atributos = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();

            // 63 is the code of '?' in code page 437; the empty check comes first because Asc
            // reads the first byte and would fail on an empty string. For example, "?GRACIAS"
            // prints "GRACIAS" bold and double-width.
            if (!string.IsNullOrEmpty(cadena) && Asc(cadena.Substring(0, 1)) == 63) { 
                Atributos.setNegrita(true);
                Atributos.setDobleAncho(true);
                cadena = cadena.Substring(1);
            }
            // Sent as fiscal text, which belongs to the open fiscal document, unlike
            // ImprimirTexto's generic text.
            hasarc.ImprimirTextoFiscal(Atributos, cadena);
            return Errores("ImprimirTextofiscal");
        }

        /// <summary>
        /// Sends the text unchanged as a receipt concept line; it is meant for documents opened as
        /// ReciboA or ReciboB.
        /// </summary>
        public bool ImprimirItemRecibo(String Texto)
        {
            hasarc.ImprimirConceptoRecibo(Texto);
            return Errores("ImprimirItemRecibo");
        }

        /// <summary>
        /// Sends nothing to the printer; Cantidad is ignored and the method only returns Errores'
        /// true.
        /// </summary>
        public bool ImprimirVoucher(int Cantidad)
        {
            return Errores("ImprimirVoucher");
        }

        /// <summary>
        /// Imprime la cadena de texto como texto generico; si comienza con '?' la imprime
        /// en negrita y doble ancho
        /// </summary>
        /// <param name="cadena">Cadena de texto a imprimir</param>
        public bool ImprimirTexto(string cadena)
        {
            // Same '?' prefix handling as ImprimirTextoFiscal, but the result goes through the
            // generic-text call used for non-fiscal documents.
            hfl.argentina.Hasar_Funcs.AtributosDeTexto Atributos = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();

            if (!string.IsNullOrEmpty(cadena) && Asc(cadena.Substring(0, 1)) == 63)
            { 
                Atributos.setNegrita(true);
                Atributos.setDobleAncho(true);
                cadena = cadena.Substring(1);
            }
            hasarc.ImprimirTextoGenerico(Atributos, cadena);
            return Errores("ImprimirTexto");
        }



        /// <summary>
        /// Closes the open document and returns the number the printer assigned to it; ImprimirDNF
        /// uses this as its own result.
        /// </summary>
        public int Cerrar()
        {
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaCerrarDocumento respuesta = hasarc.CerrarDocumento();
            return respuesta.getNumeroComprobante();
        }

        /// <summary>
        /// Cancels the document being built, through the printer object's Cancelar command.
        /// </summary>
        public void Cancelar()
        {
            hasarc.Cancelar();
        }


        /// <summary>
        /// Blanks one user text line. Lines are numbered 1 to 16 across four zones and converted to
        /// a zone plus a line inside that zone.
        /// </summary>
        public bool BorrarLineaTexto(int linea)
        {
            hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;
            hfl.argentina.Hasar_Funcs.AtributosDeTexto atributo = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            // The erase attribute together with the empty text in ConfigurarZona is what clears
            // the line.
            atributo.setBorradoTexto(true);

            if (linea > 1 & linea <= 3)
            {
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;
            }
            if (linea > 3 & linea <= 6)
            {
                linea = linea - 3;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoSegundaZona;
            }
            if (linea > 6 & linea <= 10)
            {
                linea = linea - 6;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaPrimeraZona;
            }
            if (linea > 10 & linea <= 16)
            {
                linea = linea - 10;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaSegundaZona;
            }
            // The change is made on the receipt station and uses the zone and line number worked
            // out above.
            hasarc.ConfigurarZona(linea, atributo, "", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, zona);
            return Errores("BorrarLineatexto");
        }

        /// <summary>
        /// Clears one line of the TextoFantasia zone; the line number is passed as given, with no
        /// remapping.
        /// </summary>
        public bool BorrarTextoFantasia(int linea)
        {
            hfl.argentina.Hasar_Funcs.AtributosDeTexto atributo = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            atributo.setBorradoTexto(true);
            hasarc.ConfigurarZona(linea, atributo, "", hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.TextoFantasia);
            return Errores("BorrarTextoFantasia");
        }
        public bool ProgramarLineaTexto(int linea, String cadena)
        {
            hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;
            hfl.argentina.Hasar_Funcs.AtributosDeTexto atributo = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();

            if (linea > 1 & linea <= 3)
            {
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;
            }
            if (linea > 3 & linea <= 6)
            {
                linea = linea - 3;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoSegundaZona;
            }
            if (linea > 6 & linea <= 10)
            {
                linea = linea - 6;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaPrimeraZona;
            }
            if (linea > 10 & linea <= 16)
            {
                linea = linea - 10;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaSegundaZona;
            }
            // Null or empty text is replaced with "-" so this call always sends visible text;
            // clearing a line is done by BorrarLineaTexto with the erase attribute instead.
            if (String.IsNullOrEmpty(cadena)) cadena = "-";
            // Uses the default attributes, so the programmed line has no bold, width or centering
            // settings.
            hasarc.ConfigurarZona(linea, atributo, cadena, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, zona);


            return Errores("ProgramarLineatexto");
        }

        /// <summary>
        /// Writes one TextoFantasia line, passing the line number unchanged and turning null or
        /// empty text into "-".
        /// </summary>
        public bool ProgramarTextoFantasia(int linea, string cadena)
        {
            if (String.IsNullOrEmpty(cadena)) cadena = "-";
            hfl.argentina.Hasar_Funcs.AtributosDeTexto atributo = new hfl.argentina.Hasar_Funcs.AtributosDeTexto();
            hasarc.ConfigurarZona(linea, atributo, cadena, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.TextoFantasia);

            return Errores("ProgramarTextoFantasia");
        }


        /// <summary>
        /// Reads back one user line, mapping the 1–16 number to a zone and inner line the same way
        /// ProgramarLineaTexto does, and returns the printer's text for it.
        /// </summary>
        public String ConsultarLineaTexto(int linea)
        {
            String retorno = "";
            hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;

            if (linea > 1 & linea <= 3)
            {
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona;
            }
            if (linea > 3 & linea <= 6)
            {
                linea = linea - 3;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoSegundaZona;
            }
            if (linea > 6 & linea <= 10)
            {
                linea = linea - 6;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaPrimeraZona;
            }
            if (linea > 10 & linea <= 16)
            {
                linea = linea - 10;
                zona = hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaSegundaZona;
            }
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(linea, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, zona);
            retorno = rta.getDescripcion();
            return retorno;
        }

        /// <summary>
        /// Reads every user line zone by zone and returns them as one string. Each entry is
        /// preceded by a newline, so the result starts with a line break.
        /// </summary>
        public String ConsultarTexto()
        {
            String retorno = "";

            // The loop limits, 2, 3, 3, 4 and 6, give 18 queries in all; the header and trailer
            // counts match the 1–16 numbering used by the line methods.
            for(int ii=1; ii <= 2; ii++) {
                hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(ii, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.TextoFantasia);
                // Each entry reads as zone label, line number, a dash and the stored text, e.g.
                // "Z.Encab1 2-text".
                retorno = retorno + Environment.NewLine + "Z.fantasía " + Convert.ToString(ii) + "-" + rta.getDescripcion();
            }

            for (int ii = 1; ii <= 3; ii++)
            {
                hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(ii, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoPrimeraZona);
                retorno = retorno + Environment.NewLine + "Z.Encab1 " + Convert.ToString(ii) + "-" + rta.getDescripcion();
            }

            for (int ii = 1; ii <= 3; ii++)
            {
                hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(ii, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.EncabezadoSegundaZona);
                retorno = retorno + Environment.NewLine + "Z.Encab2 " + Convert.ToString(ii) + "-" + rta.getDescripcion();
            }

            for (int ii = 1; ii <= 4; ii++)
            {
                hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(ii, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaPrimeraZona);
                retorno = retorno + Environment.NewLine + "Z.Cola1 " + Convert.ToString(ii) + "-" + rta.getDescripcion();
            }

            for (int ii = 1; ii <= 6; ii++)
            {
                hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarZona rta = hasarc.ConsultarZona(ii, hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.EstacionReceipt, hfl.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ColaSegundaZona);
                retorno = retorno + Environment.NewLine + "Z.Cola2 " + Convert.ToString(ii) + "-" + rta.getDescripcion();
            }
            return retorno;
        }

        /// <summary>
        /// Calls the printer object's abortar command; Finalizar makes the same call.
        /// </summary>
        public void Abortar()
        {
            hasarc.abortar();
        }


        /// <summary>
        /// Converts the text to an int and loads it as the associated document number. linea is
        /// ignored, and Convert.ToInt32 throws FormatException if the text is not a whole number.
        /// </summary>
        public bool NroDocAnulaB(int linea, String cadena)
        {
            if(cadena.Trim().Length>20) cadena = cadena.Substring(1,20);
            int nrodoc = Convert.ToInt32(cadena);
            hasarc.CargarDocumentoAsociado(nrodoc);

	        return Errores("NroDocAnulaB");
        }

        public bool NroDocAnulaA(int linea, String cadena)
        {
            if (cadena.Trim().Length > 20) cadena = cadena.Substring(1, 20);
            int nrodoc = Convert.ToInt32(cadena);
            hasarc.CargarDocumentoAsociado(nrodoc);

	        return Errores("NroDocAnulaA");
        }

        /// <summary>
        /// Opens a credit note of type A; NotaCreditoB below opens the B variant.
        /// </summary>
        public bool AbrirNotaCreditoA()
        {
	        hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaCreditoA);
	        return Errores("AbrirNCA");
        }
        public bool AbrirNotaCreditoB()
        {
	        hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaCreditoB);
	        return Errores("AbrirNCB");
        }

        /// <summary>
        /// Opens a non-fiscal homologated document chosen by a case-sensitive char: 'r' opens the
        /// plain type and 'u' the exchange type.
        /// </summary>
        public bool AbrirDNFH(char tipo)
        {
            switch (tipo)
            {
                    case 'r' : hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.DocumentoNoFiscalHomologado); break;
                    // 's', 't' and 'U' are matched but open nothing, as does any other character;
                    // the method still returns true.
                    case 's' : break;
                    case 't' : break;
                    case 'U' : break;
                    case 'u' : hasarc.AbrirDocumento(hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.DocumentoNoFiscalHomologadoCambio); break;
            }
            return Errores("AbrirDNFH");
        }

        /// <summary>
        /// Prints a payment in ConIva mode; unlike ImprimirPago the description is not shortened.
        /// </summary>
        public void Pago(double monto, string texto)
        {
            hasarc.ImprimirPago(texto, monto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePago.ConIva);
        }

        /// <summary>
        /// Same as Pago but with DevolucionSinIva mode, which marks the amount as returned to the
        /// customer.
        /// </summary>
        public void DevolverPago(double monto, string texto)
        {
            hasarc.ImprimirPago(texto, monto, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePago.DevolucionSinIva);
        }


        /// <summary>
        /// Returns the printer's current subtotal. Only "P" (case-sensitive) also has the subtotal
        /// printed; any other value, including null, just queries it.
        /// </summary>
        public double Subtotal(string Imprime)
        {
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarSubtotal lRta;

            if (Imprime == "P")
            {
                lRta = hasarc.ConsultarSubtotal(hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionSubtotal.Imprime, hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.INFORMACION_Y_PRECIO);
            }
            else
            {
                lRta = hasarc.ConsultarSubtotal();
            }
            return lRta.getSubtotal();
        }


        /// <summary>
        /// Does the same closed-Z closing as CerrarJornadaFiscal, but returns Errores' result.
        /// </summary>
        public bool Cierrediario()
        {
            //Cerrar jornada fiscal
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaCerrarJornadaFiscal estado = hasarc.CerrarJornadaFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporte.ZetaCerrada);
            return Errores("Cierrediario");
        }

        /// <summary>
        /// Partial closing with ZetaAbierta, the same as CerrarJornadaParcial but returning
        /// Errores' result.
        /// </summary>
        public bool Cierreparcial()
        {
            hasarc.CerrarJornadaFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporte.ZetaAbierta);
            return Errores("Cierreparcial");
        }

        /// <summary>
        /// Asks the printer for a global Z report over a date range; AuditoriaFechas uses the same
        /// range with the detailed report type.
        /// </summary>
        public bool ReporteGlobalFechas(DateTime desde, DateTime hasta)
        {
            hasarc.ReportarZetasPorFecha(desde, hasta, hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporteAuditoria.ReporteGlobal);
            return Errores("ReporteGlobalFechas");
        }

        public bool AuditoriaFechas(DateTime desde, DateTime hasta)
        {
            hasarc.ReportarZetasPorFecha(desde, hasta, hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporteAuditoria.Detalle);
            return Errores("AuditoriaFechas");
        }

        /// <summary>
        /// Detailed report over a range of Z numbers; ReporteGlobalZ requests the global report
        /// over the same kind of range.
        /// </summary>
        public bool AuditoriaZ(int desde, int hasta)
        {
            hasarc.ReportarZetasPorNumeroZeta(desde, hasta, hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporteAuditoria.Detalle);
            return Errores("AuditoriaZ");
        }

        public bool ReporteGlobalZ(int desde, int hasta)
        {
            hasarc.ReportarZetasPorNumeroZeta(desde, hasta, hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporteAuditoria.ReporteGlobal);
            return Errores("ReporteGlobalZ");
        }

        /// <summary>
        /// Indicar si el comprobante es "Cliente de Responsable inscripto".
        /// </summary>
        public bool DatosComprador(String cuit, String tipo, String docum, String apellido, String domicilio)
        {
            hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RespInscripto;
            hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.CUIT;
            String Domicilio = domicilio;

            switch (tipo)
            {
                // Consumer-final customers switch the document type to Documento when cuit is "0"
                // or empty. The docum switch below runs afterwards and can replace it.
                case "C":
                    //Consumidor Final
                    if (cuit == "0" || cuit == "") ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.Documento;
                    // The tipo codes are case-sensitive; a code not listed leaves the default
                    // RespInscripto with document type CUIT.
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.ConsumidorFinal;
                    break;
                case "E":
                    //Cliente Resp Exento
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RespExento;
                    break;
                case "M":
                    //Cliente Monotributo
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.Monotributo;
                    break;
                case "N":
                    //No responsabiles
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RespNoInscripto;
                    break;
                case "A":
                    //Facturas A
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.NoResponsable;
                    break;
                case "B":
                    //Facturas B
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RespNoInscripto;
                    break;
                case "T":
                    //Comprobante TICKET
                    ClienteRespInsc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RespNoInscripto;
                    break;
            }
            // This switch runs after the tipo switch, so a listed docum wins, e.g. tipo "C", cuit
            // "0", docum "1" ends up as DNI, not Documento.
            switch (docum)
            {
                case "0": //Libreta Civica
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.LibretaCivica;
                    break;
                case "1": //DNI
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.DNI;
                    break;
                case "2":
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.LibretaEnrolamiento;
                    break;
                case "3":
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.CedulaIdentidad;
                    break;
                case "4":
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.Pasaporte;
                    break;
                // An empty docum also selects Documento; any value not listed keeps whatever the
                // earlier steps set.
                case "":
                    ClienteTipoDoc = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.Documento;
                    break;
            }
            // apellido goes in as the customer name and cuit as the document number; the three
            // trailing fields are sent empty.
            hasarc.CargarDatosCliente(apellido, cuit, ClienteRespInsc, ClienteTipoDoc, domicilio, "", "", "");
            return Errores("DatosComprador");
        }


        /// <summary>
        /// Consultar STATUS
        /// </summary>
        public bool Status(string RtaStatus)
        {
            // Writes the last receipt number, under a label chosen by the current document type,
            // to the file named by RtaStatus.
            String tipo1 = "";
            String tipo2 = "";
            // One state query supplies both the document type used for the label and the last
            // receipt number.
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarEstado Estado = hasarc.ConsultarEstado();
            hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante tipocomprobante = Estado.getCodigoComprobante();
            // Types that are not listed, and RemitoC, leave tipo1 empty, so the file holds just
            // the number.
            switch(tipocomprobante)
	        {
		        // Ticket and FacturaB share the "UltimoTicket:" label; NotaCreditoC and
		        // NotaCreditoB share "NCB:".
		        case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.Ticket:
			        tipo1 = Repli("UltimoTicket:");
			        break;

                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaB:
			        tipo1 = Repli("UltimoTicket:");
                    break;

                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.FacturaA:
			        tipo1 = Repli("FacturaA:");
			        break;

                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaCreditoC:
			        tipo1 = Repli("NCB:");
			        break;

                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaCreditoB:
			        tipo1 = Repli("NCB:");
			        break;
		        case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NotaCreditoA:
			        tipo1 = Repli("NCA:");
			        break;
                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.RemitoC:
			        break;
	        }

            // Each label is padded to 15 characters by Repli, e.g. "FacturaA:" plus six spaces
            // plus the number, followed by a newline.
            tipo2 = tipo2 + tipo1 + Estado.getNumeroUltimoComprobante().ToString() + Environment.NewLine; ;

            tipo1 = Repli("Estado Fiscal:");
			
	        // An existing file is deleted first; StreamWriter with only a path would overwrite it
	        // as well, using UTF-8 by default.
	        if(File.Exists(RtaStatus)) File.Delete(RtaStatus);
	        using (StreamWriter file = new StreamWriter(RtaStatus))
	        {
                file.Write(tipo2);
                file.Close();
            }
            return Errores("Status");
        }
        
        /// <summary>
        /// Feeds paper on the ticket station; AvanzarPapelJornal below feeds the audit station
        /// instead.
        /// </summary>
        public bool AvanzarPapel(int cantidad)
        {
	        hasarc.AvanzarPapelEstacionTique(cantidad);
	        return Errores("AvanzarPapel");
        }

        public bool AvanzarPapelJornal(int cantidad)
        {
            hasarc.AvanzarPapelEstacionAuditoria(cantidad);
	        return Errores("AvanzarPapelJornal");
        }

        /// <summary>
        /// Sends the command to open the cash drawer attached to the printer.
        /// </summary>
        public bool AbrirCajonDinero()
        {
	        hasarc.AbrirCajonDinero();
	        return Errores("AbrirCajon");
        }

        /// <summary>
        /// Asks for the remaining audit-roll capacity, but the answer is not returned or stored.
        /// </summary>
        public void CapacidadRestante()
        {
	        hasarc.ConsultarCapacidadesImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Capacidades.RollosDeAuditoria);
        }

        /// <summary>
        /// Joins the printer's date, in the current culture's short date format, and its time with
        /// one space between them.
        /// </summary>
        public String ConsultarFechaHora()
        {
            String retorno = "";
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarFechaHora respuestaConsultarFechaHora = hasarc.ConsultarFechaHora();
            // Date and time come from the printer's own clock, not from the computer running this
            // code.
            retorno = respuestaConsultarFechaHora.getFecha().ToShortDateString() + " " + respuestaConsultarFechaHora.getHora().ToString();
            return retorno;
        }

        /// <summary>
        /// Prints an IVA withholding or perception line with the given rate and amount.
        /// </summary>
        public bool PercepcionporIVA(double monto, double iva, string texto)
        {
	        hasarc.ImprimirOtrosTributos(hfl.argentina.HasarImpresoraFiscalRG3561.TiposTributos.RetencionDeIVAOPercepcion, texto, iva, monto);
	        return Errores("PercepcionporIVA");
        }

        /// <summary>
        /// Prints a local tax line with a rate of 0, so only the amount is given.
        /// </summary>
        public bool PercepcionGlobal(double monto, string texto)
        {
	        hasarc.ImprimirOtrosTributos(hfl.argentina.HasarImpresoraFiscalRG3561.TiposTributos.ImpLoc, texto, 0, monto);
	        return Errores("PercepcionGlobal");
        }


        /// <summary>
        /// Asks the printer to reprint, through its PedirReimpresion command.
        /// </summary>
        public void PedirReimpresion()
        {
	        hasarc.PedirReimpresion();
        }

        /// <summary>
        /// Loads a barcode so the printer prints it with the document. The other settings are read
        /// from code strings.
        /// </summary>
        public bool ImprimirCodigoBarras(int TipoCodBarra, String Dato, String ImprimeNro, String ImprimeCuando)
        {
	        hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeCodigoDeBarras tipocodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeCodigoDeBarras.EAN8;
	        hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionCodigoDeBarras impcodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionCodigoDeBarras.Nunca;
	        hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionNumeroCodigoDeBarras impnrobarra  = hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionNumeroCodigoDeBarras.Imprime;
	        // Codes 2, 3 and 4 pick EAN13, UPCA and UPCE; any other number keeps the EAN8 default.
	        switch(TipoCodBarra)
	        {
		        case 2:
			        tipocodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeCodigoDeBarras.EAN13;
			        break;
		        case 3:
			        tipocodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeCodigoDeBarras.UPCA;
			        break;
		        case 4:
			        tipocodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeCodigoDeBarras.UPCE;
			        break;
            }
	        // Only "N" hides the digits under the bars; any other value, including null, prints
	        // them.
	        if(ImprimeNro=="N") impnrobarra = hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionNumeroCodigoDeBarras.NoImprime;
	        // Only "P" schedules printing before the document closes; anything else leaves the
	        // setting as Nunca.
	        if(ImprimeCuando=="P") impcodbarra = hfl.argentina.HasarImpresoraFiscalRG3561.ImpresionCodigoDeBarras.AntesDelCierreDelDocumento;
	
	        hasarc.CargarCodigoBarras(tipocodbarra, Dato, impnrobarra, impcodbarra);
	        return Errores("ImprimirCodigoBarras");
        }

        /// <summary>
        /// Reads several configuration values and writes them, one "Key:value" per line, to
        /// fiscal.rsp through EscribeFiscalRsp.
        /// </summary>
        public void ConsultaConfiguracion()
        {
            String cadena = "";
            // Configu is reused for each query; each label takes its value from the query made
            // just before it.
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarConfiguracionImpresoraFiscal Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.LimiteMontoParaIdentificarAlConsumidorFinal);
            cadena = cadena + "LimiteConsumidorFinal:" + Configu.getValor() + Environment.NewLine;
            cadena = cadena + "LimiteTicketFactura:" + Environment.NewLine;
            cadena = cadena + "PorcentajeIVANoInscripto:" + Environment.NewLine;
            cadena = cadena + "NroCopiasMax:" + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ImprimeCambio);
            cadena = cadena + "ImprimeCambio:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ImpresionLeyendaOpcional);
            cadena = cadena + "ImpLeyendaOpc:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ComandoAlImprimirGenerico);
            cadena = cadena + "CortePapel:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ImpresionDeMarco);
            cadena = cadena + "ImpMarco:" + Environment.NewLine;

            cadena = cadena + "ReimprimeDocs:" + Environment.NewLine;

            cadena = cadena + "DescMedioPago:" + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ConfiguracionDeSonido);
            cadena = cadena + "Sonido:" + Configu.getValor() + Configu.getValor()+ Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.AltoDeHojaEnDecimas);
            cadena = cadena + "AltoHoja:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.AnchoDeHojaEnDecimas);
            cadena = cadena + "AnchoHoja:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.EstacionDeImpresionDeReportesX);
            cadena = cadena + "EstacionImpReportesXZ:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ModoDeImpresionDeComprobantesCNR);
            cadena = cadena + "ModoImpresion:" + Configu.getValor() + Environment.NewLine;

            Configu = hasarc.ConsultarConfiguracionImpresoraFiscal(hfl.argentina.HasarImpresoraFiscalRG3561.Configuracion.ChequeaDesbordeDeExcesoDeDefinicionDelComprobante);
            cadena = cadena + "ChequeaDesbordeCompleto:" + Configu.getValor() + Environment.NewLine;

            cadena = cadena + "ChequeaTapaAbierta:" + Environment.NewLine;

            // The whole report replaces whatever fiscal.rsp held before.
            EscribeFiscalRsp(cadena);
        }
        
        /// <summary>
        /// Reads the printer's initialization data (CUIT, company name, serial, POS number, start
        /// date, gross income number and VAT status) and writes it as labelled lines to fiscal.rsp.
        /// </summary>
        public void ConsultaInicializacion()
        {
            // The text starts as a single space, so the first line written is " NroCUIT:…".
            String tipo = " ";
            String tipo2 = "";
            hfl.argentina.HasarImpresoraFiscalRG3561.RespuestaConsultarDatosInicializacion respConsInicializacion = hasarc.ConsultarDatosInicializacion();

            // Only four responsibility types have labels; any other value leaves RespIVA empty.
            switch(respConsInicializacion.getResponsabilidadIVA())
	        {
                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesImpresor.ResponsableInscripto:
		            tipo2 = "Resp.Inscripto";
		            break;
                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesImpresor.ResponsableExento:
			        tipo2 = "Resp.Exento";
		            break;
                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesImpresor.Monotributista:
			        tipo2 = "Monotributo";
			        break;
                case hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesImpresor.Monotributo_Social:
			        tipo2 = "Monotributo Social";
			        break;

	        }
            tipo = tipo + "NroCUIT:" + respConsInicializacion.getCUIT() + Environment.NewLine;
            tipo = tipo + "R.Social:" + respConsInicializacion.getRazonSocial() + Environment.NewLine;
            tipo = tipo + "N.Serie:" + respConsInicializacion.getRegistro() + Environment.NewLine;
            tipo = tipo + "NroPOS:" + Convert.ToString(respConsInicializacion.getNumeroPos()) + Environment.NewLine;
            // The start date is turned into text with Convert.ToString, so its format follows the
            // current culture.
            tipo = tipo + "F.IniAct:" + Convert.ToString(respConsInicializacion.getFechaInicioActividades()) + Environment.NewLine;
            tipo = tipo + "Ing.Bruto:" + respConsInicializacion.getIngBrutos() + Environment.NewLine;
            tipo = tipo + "RespIVA:" + tipo2 +  Environment.NewLine;
            EscribeFiscalRsp(tipo);
        }


        /// <summary>
        /// Returns true whatever name it is given, so every bool result in this class is true; the
        /// name only tells which operation was called.
        /// </summary>
        private bool Errores(String aplicacion)
        {
            return true;
        }

        /// <summary>
        /// Right-pads a label with spaces to 15 characters, e.g. "NCA:" (4 characters) gets 11
        /// spaces; labels of 15 or more characters come back unchanged.
        /// </summary>
        private string Repli (string texto1)
        {
	        string espacios = "";

	        // largo is the number of spaces needed; the loop adds one space per pass.
	        if(texto1.Length<15)
	        {
		        int largo = 15-texto1.Length;
                for (int ii = 1; ii <= largo; ii++) espacios = espacios + " ";
	        }

	        texto1 = texto1 + espacios;
	        return texto1;
        }

        /// <summary>
        /// Waits the given number of seconds by looping on the millisecond tick counter; the thread
        /// keeps running and does not yield during the wait.
        /// </summary>
        public void espera(double tiempo)
        {
            double ticks = Environment.TickCount;
            // Seconds are turned into milliseconds, e.g. 1.5 seconds means waiting until the
            // counter is 1500 higher than at the start.
            double endticks = Environment.TickCount + tiempo * 1000;
            
            while (ticks < endticks)
            {
                ticks = Environment.TickCount;
            }
        }

        /// <summary>
        /// Returns the first byte of s in code page 437, which for plain ASCII characters equals
        /// the character code; s must be non-empty, and the constructor's provider registration
        /// must have run.
        /// </summary>
        public int Asc(String s)
        {
            Encoding ascii = Encoding.GetEncoding(437);
            return ascii.GetBytes(s)[0];
        }

        /// <summary>
        /// Writes rta to fiscal.rsp in the process's current directory, replacing any earlier
        /// content; StreamWriter uses UTF-8 by default.
        /// </summary>
        public void EscribeFiscalRsp(string rta)
        {
	        using (StreamWriter file = new StreamWriter("fiscal.rsp"))
            {
                file.Write(rta);
                file.Close();
            }
        }

        /// <summary>
        /// Same abortar call as Abortar.
        /// </summary>
        public void Finalizar()
        {
            hasarc.abortar();
        }
    }
}
