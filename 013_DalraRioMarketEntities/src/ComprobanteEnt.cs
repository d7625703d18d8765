/*
 * Holds the record shapes for comprobantes and their per-tax totals, with no data access of its
 * own. ComprobantesDeudorEnt carries fields for the record itself, display fields that a caller
 * fills in for printing, and read-only properties. Those properties derive ticket numbers, client
 * and address lines and bar code strings from the other fields each time they are read. Nothing is
 * cached, so a derived value reflects whatever the source properties hold at that moment; set
 * Secuencia, the stored number, CAE and the name and address parts before reading them. Detail and
 * cierre rows hang off the header as lists that start out null.
 */
using System;
using System.Collections.Generic;


namespace DalraRio.Market.Entities
{
    /// <summary>
    /// Plain holder of amounts grouped by IdTipoIva; no property computes or checks another, so
    /// ImporteNeto plus ImporteIVA matching ImporteTotal rests on whoever fills it.
    /// </summary>
    public class AcumuladoIva
    {
        private int _IdTipoIva;
        private decimal _ImporteTotal;
        private decimal _ImporteNeto;
        private decimal _ImporteIVA;
        private decimal _PorcentajeIVA;

        public int IdTipoIva { get { return _IdTipoIva; } set { _IdTipoIva = value; } }
        public decimal ImporteTotal { get { return _ImporteTotal; } set { _ImporteTotal = value; } }
        public decimal ImporteNeto { get { return _ImporteNeto; } set { _ImporteNeto = value; } }
        public decimal ImporteIVA { get { return _ImporteIVA; } set { _ImporteIVA = value; } }
        public decimal PorcentajeIVA { get { return _PorcentajeIVA; } set { _PorcentajeIVA = value; } }
    }
    /// <summary>
    /// Like AcumuladoIva but with a nullable Alicuota and a nullable Proceso flag, both null until
    /// set; the three amounts default to zero.
    /// </summary>
    public class AcumuladoIvasTipo
    {
        private int _IdTipoIva;
        private decimal _Importe;
        private decimal _ImporteIVA;
        private decimal _ImporteConIVA;
        private decimal? _Alicuota;
        private bool? _Proceso;

        public int IdTipoIva { get { return _IdTipoIva; } set { _IdTipoIva = value; } }
        public decimal Importe { get { return _Importe; } set { _Importe = value; } }
        public decimal ImporteIVA { get { return _ImporteIVA; } set { _ImporteIVA = value; } }
        public decimal ImporteConIVA { get { return _ImporteConIVA; } set { _ImporteConIVA = value; } }
        public decimal? Alicuota { get { return _Alicuota; } set { _Alicuota = value; } }
        public bool? Proceso { get { return _Proceso; } set { _Proceso = value; } }
    }
    /// <summary>
    /// Row shape for an account listing; every field is nullable, so a missing total, balance or
    /// date stays null rather than zero.
    /// </summary>
    public class ComprobantesCtaCteEnt
    {
        public string Detalle { get; set; }
        public decimal? Total { get; set; }
        public decimal? Saldo { get; set; }
        public DateTime? FechaVto { get; set; }
        public DateTime? FechaPago { get; set; }
    }
    public class ComprobantesDeudorEnt
    {
        #region Propiedades

        /// <summary>
        /// Backing value for the stored number; NroComprobante, NroComprobFiscal, NroTicket and
        /// LetraComprobante all read it, but only NroComprobante has a setter that writes it.
        /// </summary>
        private string _NroComprobante;

        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public Guid GuidSucursal { get; set; }
        public Guid GuidEntidadCliente { get; set; }
        public string NroRemito { get; set; }
        public DateTime? FechaComprob { get; set; }
        public DateTime? FechaContabiliza { get; set; }
        public DateTime? FechaEntrega { get; set; }
        public Guid? GuidNumerador { get; set; }
        public Guid? GuidComprobCierreAgrup { get; set; }
        public Guid? GuidComprobFactTipo { get; set; }
        public Guid? GuidComprobCondPago { get; set; }
        public Guid? GuidComprobCptoTipo { get; set; }
        public Guid? GuidPrecioLista { get; set; }
        public bool? Retira { get; set; }
        public string NroImpos { get; set; }
        public string CAE { get; set; }
        public string BarrasCAE { get; set; }
        public int? IdCAE { get; set; }
        public DateTime? FechaVtoCAE { get; set; }
        public int IdEstado { get; set; }
        public decimal? Costo { get; set; }
        public decimal? Subtotal { get; set; }
        public decimal? Total { get; set; }
        public decimal? PorcAjuste { get; set; }
        public string MensajePedido { get; set; }
        public string MensajeFactura { get; set; }
        public decimal? ImporteAPagar { get; set; }
        public DateTime? FechaVtoPago { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Operacion { get; set; }
        public int Secuencia { get; set; }
        public string IdContribuyente { get; set; }
        public int SignoOperacion { get; set; }
        public bool? PagoEfectivo { get; set; }
        public int CantidadPersonas { get; set; }
        public Guid? GuidMesa { get; set; }
        public Guid? GuidEmpleado { get; set; }
        public int? MesaNumero { get; set; }
        public int? MozoCodigo { get; set; }
        public int? IdValorTipoAgrupa { get; set; }
        public decimal? Propina { get; set; }
        /// <summary>
        /// Starts null; Detalles below returns this same list instance, so adding through either
        /// name changes both.
        /// </summary>
        public List<ComprobantesDeudoresDetalleEnt> ComprobantesDeudoresDetalles { get; set; }
        public List<ComprobantesDeudoresCierreEnt> ComprobantesDeudoresCierres { get; set; }
        public MonedaEnt MonedaEnt { get; set; }

        #endregion

        #region Variables de Control

        /// <summary>
        /// Both flags start false; nothing in this class reads or writes them after that.
        /// </summary>
        private bool _Selected = false;
        private bool _Changed = false;

        public bool Selected { get { return _Selected; } set { _Selected = value; } }
        public bool Changed { get { return _Changed; } set { _Changed = value; } }
        public string NombreFantasia { get; set; }
        public string Apellido { get; set; }
        public string Nombres { get; set; }
        public string ComprobanteTipo { get; set; }
        public string ComprobanteFactTipo { get; set; }
        public string Estado { get; set; }
        public string UsuarioAlta { get; set; }
        public string MedioPago { get; set; }
        public string CobroTipo { get; set; }
        public string MesaEtiqueta { get; set; }
        public string Empleado { get; set; }
        public string PrecioLista { get; set; }

        #endregion

        /// <summary>
        /// With no stored number, builds a placeholder from Secuencia padded to eight digits, e.g.
        /// Secuencia 42 gives "P-0000-00000042"; PadLeft never truncates, so a nine-digit Secuencia
        /// yields nine digits. Setting an empty string returns to the placeholder.
        /// </summary>
        public string NroComprobante { get { return string.IsNullOrEmpty(_NroComprobante) ? "P-0000-" + Secuencia.ToString().PadLeft(8, '0') : _NroComprobante; } set { _NroComprobante = value; } }
        /// <summary>
        /// Applies SignoOperacion to Total with a null Total counted as zero, e.g. Total 150 and
        /// SignoOperacion -1 give -150; a SignoOperacion left at its default 0 gives 0.
        /// </summary>
        public decimal TotalOperacion { get { return (Total.GetValueOrDefault() * SignoOperacion); } }
        /// <summary>
        /// Returns the stored number as is, so it is null or empty when only the placeholder from
        /// NroComprobante exists.
        /// </summary>
        public string NroComprobFiscal { get { return _NroComprobante; } }
        /// <summary>
        /// True whenever CAE holds any non-empty text; its content is not checked.
        /// </summary>
        public bool EsComprobFiscal { get { return !(string.IsNullOrEmpty(CAE)); } }
        /// <summary>
        /// Without a stored number, falls back to Secuencia alone, e.g. "42"; otherwise drops the
        /// first two characters, so "A-0001-00000042" becomes "0001-00000042". A stored number
        /// shorter than two characters makes Substring throw.
        /// </summary>
        public string NroTicket { get { return string.IsNullOrEmpty(_NroComprobante) ? Secuencia.ToString() : _NroComprobante.Substring(2); } }

        public string EntidadCliente
        {
            get
            {
                // Prefers NombreFantasia; only when it is null or empty does it build Apellido
                // followed by a space and Nombres, e.g. Apellido "X" and Nombres "Y" give "X Y". A
                // null Apellido with Nombres "Y" gives " Y", and with all three empty the result
                // is Apellido itself, possibly null.
                string s = NombreFantasia;

                if (string.IsNullOrEmpty(s))
                {
                    s = Apellido;

                    if (!string.IsNullOrEmpty(Nombres))
                    {
                        s = s + " " + Nombres;
                    }
                }
                return s;
            }
        }
        private decimal _ImporteACancelar = 0;
        public decimal ImporteACancelar { get { return _ImporteACancelar; } set { _ImporteACancelar = value; } }
        private decimal _ImporteAImputar = 0;
        public decimal ImporteAImputar { get { return _ImporteAImputar; } set { _ImporteAImputar = value; } }

        #region Otros campos print entidad cliente
        public string DireccionCalle { get; set; }
        public string DireccionNumero { get; set; }
        public string DireccionEntreCalle1 { get; set; }
        public string DireccionEntreCalle2 { get; set; }
        public string DireccionCodPostal { get; set; }
        public string DireccionLocalidad { get; set; }
        public string EntidadDireccion
        {
            get
            {
                // Appends each part only when it is non-empty, e.g. calle "C", número "10", entre
                // calles "A" and "B" and código postal "1000" give "C Nro. 10 e/ A y B (1000)".
                // DireccionLocalidad is not used here; a null DireccionCalle leaves a leading
                // space before the first added part, or null if nothing is added.
                string s = DireccionCalle;

                if (!string.IsNullOrEmpty(DireccionNumero))
                { s = s + " Nro. " + DireccionNumero; }

                if (!string.IsNullOrEmpty(DireccionEntreCalle1))
                { s = s + " e/ " + DireccionEntreCalle1; }

                if (!string.IsNullOrEmpty(DireccionEntreCalle2))
                { s = s + " y " + DireccionEntreCalle2; }

                if (!string.IsNullOrEmpty(DireccionCodPostal))
                { s += string.Format(" ({0})", DireccionCodPostal); }

                return s;
            }
        }

        public string EntidadContactos
        {
            get
            {
                // The "Cel. " prefix is written even when Celular is null or empty, so the result
                // is never empty; Telefono and Email are added only when present.
                string s = "Cel. " + Celular;

                if (!string.IsNullOrEmpty(Telefono))
                { s = s + " Tel. " + Telefono; }

                if (!string.IsNullOrEmpty(Email))
                { s = s + " Email: " + Email; }

                return s;
            }
        }

        /// <summary>
        /// First character of the stored number, e.g. "A" for "A-0001-00000042", or an empty string
        /// when none is stored.
        /// </summary>
        public string LetraComprobante { get { return string.IsNullOrEmpty(_NroComprobante) ? string.Empty : _NroComprobante.Substring(0, 1); } }

        private int _IdDocumTipo = 0;
        public int IdDocumTipo { get { return _IdDocumTipo; } set { _IdDocumTipo = value; } }

        public string Letra { get; set; }
        public string PuntoVenta { get; set; }
        public string DescFiscal { get; set; }
        public Guid? GuidMoneda { get; set; }
        public string OpcionalesValor { get; set; }
        public string Titulo { get; set; }
        public string Subtitulo { get; set; }
        public string OriginalDuplicado { get; set; }
        public string EmpresaNombreFantasia { get; set; }
        public string EmpresaDireccion { get; set; }
        public string EmpresaLocalidadProvincia { get; set; }
        public string EmpresaResponsable { get; set; }
        public string EmpresaContribuyente { get; set; }
        public string EmpresaNroImpos { get; set; }
        public DateTime? FechaInicioActividades { get; set; }
        public string EmpresaIIBB { get; set; }
        public string CodDescripcion { get; set; }
        public string Telefono { get; set; }
        public string Celular { get; set; }
        public string Email { get; set; }
        public string Direccion { get; set; }
        public string LocalidadProvincia { get; set; }
        public string ComprobCondPago { get; set; }
        public string MensajeCliente { get; set; }
        public string MensajeTipoFact { get; set; }
        public string ImporteEnLetras { get; set; }
        #endregion

        #region Códigos de Barra

        /// <summary>
        /// The three bar code strings wrap their value in asterisks; PedidoCodBarra also puts "999"
        /// in front, so Secuencia 42 gives "*99942*". BarrasCAEImp gives "**" when BarrasCAE is
        /// null or empty.
        /// </summary>
        public string Secuencia_Bar { get { return string.Format("*{0}*", Secuencia); } }
        public string PedidoCodBarra { get { return string.Format("*999{0}*", Secuencia); } }
        public string BarrasCAEImp { get { return string.Format("*{0}*", BarrasCAE); } }

        #endregion

        /// <summary>
        /// Defaults to 0 and is set from outside; it is not summed from the detail rows here.
        /// </summary>
        private decimal _CantidadTotal = 0;
        public decimal CantidadTotal { get { return _CantidadTotal; } set { _CantidadTotal = value; } }

        decimal _TotalIvaContenido = 0;
        public decimal TotalIvaContenido { get { return _TotalIvaContenido; } set { _TotalIvaContenido = value; } }
        /// <summary>
        /// Formats the stored total as currency with two decimals using the current thread culture,
        /// so the symbol and separators depend on the machine running it.
        /// </summary>
        public string TotalIvaContenidoC2 { get { return _TotalIvaContenido.ToString("C2"); } }

        public List<ComprobantesDeudoresDetalleEnt> Detalles { get { return ComprobantesDeudoresDetalles; } }

        private string _QRCode;
        public string QRCode { get { return _QRCode; } set { _QRCode = value; } }
    }
    /// <summary>
    /// Cierre row linked to its header through GuidComprobante; all amounts and percentages are
    /// nullable and none is computed from another.
    /// </summary>
    public class ComprobantesDeudoresCierreEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidComprobante { get; set; }
        public Guid GuidComprobCierreAgrupa { get; set; }
        public Guid GuidComprobCierreDetalle { get; set; }
        public int? IdIvaAgrupador { get; set; }
        public string Descripcion { get; set; }
        public decimal? Importe { get; set; }
        public bool? CierreImpreso { get; set; }
        public int? OrdenCierreImpreso { get; set; }
        public decimal? BaseImponible { get; set; }
        public decimal? Alicuota { get; set; }
        public decimal? ImporteSinDcto { get; set; }
        public int? IdIvaRefValorExterno { get; set; }
        public decimal? ImporteNCDcto { get; set; }
        public decimal? CoeficienteCalculoBaseInponible { get; set; }
        public decimal? PorcNoReten { get; set; }
        public DateTime? FecVtoAplicDcto { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public string IdSegunAfip { get; set; }
        public int? IdentificadorBajada { get; set; }
        public decimal? PorcentajeAAplicar { get; set; }
    }
}
