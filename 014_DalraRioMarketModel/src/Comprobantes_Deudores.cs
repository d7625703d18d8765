/*
 * Holds one debtor voucher as a plain record: stored columns, references to related lookup and
 * parent records, collections of child rows, and working state that only lives in memory. Callers
 * fill in the display strings and flags that have no column; the class derives only a few
 * read-only values. The one piece of built-in logic is ImporteACancelar, which falls back to
 * ImporteAPagar until it is set. The rest are simple getters and setters, with no checks on ranges
 * or consistency.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using DalraRio.Logging;

    public class Comprobantes_Deudores
    {
        /// <summary>
        /// Backing value for ImporteACancelar. Null means no one has set it yet, which makes the
        /// getter fall back to ImporteAPagar.
        /// </summary>
        private decimal? _ImporteACancelar;

        /// <summary>
        /// Sets all six collection properties to empty HashSets, so callers can add child rows to a
        /// new instance without checking for null. The pairs ending in "1" are separate sets of the
        /// same element type.
        /// </summary>
        public Comprobantes_Deudores()
        {
            this.Comprobantes_Deudores_Cierres = new HashSet<Comprobantes_Deudores_Cierres>();
            this.Comprobantes_Deudores_Detalles = new HashSet<Comprobantes_Deudores_Detalles>();
            this.Comprobantes_Recibos_Detalles = new HashSet<Comprobantes_Recibos_Detalles>();
            this.Comprobantes_Recibos_Detalles1 = new HashSet<Comprobantes_Recibos_Detalles>();
            this.Comprobantes_Deudores_Relacion = new HashSet<Comprobantes_Deudores_Relacion>();
            this.Comprobantes_Deudores_Relacion1 = new HashSet<Comprobantes_Deudores_Relacion>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidSucursal { get; set; }
        public System.Guid GuidEntidadCliente { get; set; }
        public string NroComprobante { get; set; }
        public string NroRemito { get; set; }
        public Nullable<System.DateTime> FechaComprob { get; set; }
        public Nullable<System.DateTime> FechaContabiliza { get; set; }
        public Nullable<System.DateTime> FechaEntrega { get; set; }
        public Nullable<System.Guid> GuidNumerador { get; set; }
        public Nullable<System.Guid> GuidComprobCierreAgrup { get; set; }
        public Nullable<System.Guid> GuidComprobFactTipo { get; set; }
        public Nullable<System.Guid> GuidComprobCondPago { get; set; }
        public Nullable<System.Guid> GuidComprobCptoTipo { get; set; }
        public Nullable<bool> Retira { get; set; }
        public string NroImpos { get; set; }
        public string CAE { get; set; }
        public string BarrasCAE { get; set; }
        public Nullable<int> IdCAE { get; set; }
        public Nullable<System.DateTime> FechaVtoCAE { get; set; }
        /// <summary>
        /// Unlike most other status and reference fields here, IdEstado is a non-nullable int, so a
        /// new instance starts at 0 until it is assigned.
        /// </summary>
        public int IdEstado { get; set; }
        public Nullable<decimal> Costo { get; set; }
        public Nullable<decimal> Subtotal { get; set; }
        public Nullable<decimal> Total { get; set; }
        public Nullable<decimal> PorcAjuste { get; set; }
        public string MensajePedido { get; set; }
        public string MensajeFactura { get; set; }
        public Nullable<decimal> ImporteAPagar { get; set; }
        public Nullable<System.DateTime> FechaVtoPago { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Operacion { get; set; }
        public int Secuencia { get; set; }
        public string IdContribuyente { get; set; }
        public int SignoOperacion { get; set; }
        public Nullable<System.Guid> GuidMesa { get; set; }
        public Nullable<System.Guid> GuidEncuesta { get; set; }
        public Nullable<System.Guid> GuidEmpleado { get; set; }
        public Nullable<int> IdExpedicionEstado { get; set; }
        public Nullable<int> CantidadPersonas { get; set; }
        public Nullable<int> NroPedido { get; set; }
        public Nullable<bool> PagoEfectivo { get; set; }
        public Nullable<int> IdValorTipoAgrupa { get; set; }
        public Nullable<decimal> Propina { get; set; }
        public Nullable<decimal> ImporteMaxFactura { get; set; }
        public Nullable<System.Guid> GuidPrecioLista { get; set; }
    
        public virtual Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa { get; set; }
        public virtual Comprobantes_Conceptos_Tipos Comprobantes_Conceptos_Tipos { get; set; }
        public virtual Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pagos { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Cierres> Comprobantes_Deudores_Cierres { get; set; }
        public virtual Comprobantes_Fact_Tipos Comprobantes_Fact_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual Numeradores Numeradores { get; set; }
        public virtual Sucursales Sucursales { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        public virtual ICollection<Comprobantes_Recibos_Detalles> Comprobantes_Recibos_Detalles { get; set; }
        public virtual ICollection<Comprobantes_Recibos_Detalles> Comprobantes_Recibos_Detalles1 { get; set; }
        public virtual Comprobantes_Deudores_Estados Comprobantes_Deudores_Estados { get; set; }
        /// <summary>
        /// Comprobantes_Deudores1 and Comprobantes_Deudores2 are two separate references to other
        /// records of this same class. The numeric suffix is the only thing that tells them apart,
        /// so keep them distinct when editing.
        /// </summary>
        public virtual Comprobantes_Deudores Comprobantes_Deudores1 { get; set; }
        public virtual Comprobantes_Deudores Comprobantes_Deudores2 { get; set; }
        public virtual Encuestas Encuestas { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Mesas Mesas { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
        public virtual Comprobantes_Deudores_Expedicion_Estados Comprobantes_Deudores_Expedicion_Estados { get; set; }
        /// <summary>
        /// A Comprobantes_Deudores_Relacion row carries both an origin and a generated voucher
        /// Guid, so a voucher can sit on either side of a relation. That is why there are two
        /// collections of this type here.
        /// </summary>
        public virtual ICollection<Comprobantes_Deudores_Relacion> Comprobantes_Deudores_Relacion { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Relacion> Comprobantes_Deudores_Relacion1 { get; set; }
        
        /// <summary>
        /// An in-memory selection flag with no matching column. It starts false and nothing in this
        /// class changes it.
        /// </summary>
        private bool _Selected = false;
        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        /// <summary>
        /// An in-memory flag for callers to mark pending edits. This class never sets it itself;
        /// for example, assigning a property does not turn it on.
        /// </summary>
        private bool _Changed = false;
        public bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }

        /// <summary>
        /// A working amount that starts at 0 and is kept apart from ImporteACancelar. Nothing in
        /// this class derives or checks it.
        /// </summary>
        private decimal _ImporteAImputar = 0;
        public decimal ImporteAImputar
        {
            get { return _ImporteAImputar; }
            set { _ImporteAImputar = value; }
        }

        /// <summary>
        /// A caller-maintained quantity that starts at 0. It is not computed from
        /// Comprobantes_Deudores_Detalles.
        /// </summary>
        private decimal _CantidadTotal = 0;
        public decimal CantidadTotal
        {
            get { return _CantidadTotal; }
            set { _CantidadTotal = value; }
        }

        /// <summary>
        /// On the first read with no value set, the getter copies ImporteAPagar and keeps it.
        /// Example: ImporteAPagar is 150 and the property was never set, so it returns 150, and
        /// later changes to ImporteAPagar no longer affect it. If ImporteAPagar is null, the
        /// backing value stays null, the getter returns 0, and the next read tries the copy again.
        /// The setter takes a non-nullable decimal, so once it is assigned the fallback no longer
        /// applies.
        /// </summary>
        public decimal ImporteACancelar
        {
            get
            {
                if (!_ImporteACancelar.HasValue)
                {
                    _ImporteACancelar = this.ImporteAPagar;
                }    
                return _ImporteACancelar.GetValueOrDefault();
            }
            set { _ImporteACancelar = value; }
        }

        /// <summary>
        /// EntidadCliente, ComprobanteTipo, ComprobanteFactTipo, EntidadDireccion and Estado are
        /// display strings that callers fill in. Nothing here derives them from the navigation
        /// properties, so they can drift from the related records.
        /// </summary>
        private string _EntidadCliente;

        public string EntidadCliente
        {

            get { return _EntidadCliente; }
            set { _EntidadCliente = value; }
        }

        private string _ComprobanteTipo;

        public string ComprobanteTipo
        {

            get { return _ComprobanteTipo; }
            set { _ComprobanteTipo = value; }
        }

        private string _ComprobanteFactTipo;

        public string ComprobanteFactTipo
        {

            get { return _ComprobanteFactTipo; }
            set { _ComprobanteFactTipo = value; }
        }

        private string _EntidadDireccion;

        public string EntidadDireccion
        {
            get { return _EntidadDireccion; }
            set { _EntidadDireccion = value; }
        }

        private string _Estado;

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }


        /// <summary>
        /// Formats FechaAlta as a 24-hour clock, so 14:05:59 becomes "14:05". The colon in the
        /// format is the current culture's time separator.
        /// </summary>
        public string HoraAlta => this.FechaAlta.ToString("HH:mm");
        /// <summary>
        /// Returns an empty string instead of null when FechaEntrega has no value, so bindings can
        /// show it directly.
        /// </summary>
        public string HoraEntrega
        {
            get
            {
                return this.FechaEntrega.HasValue ? this.FechaEntrega.Value.ToString("HH:mm") : string.Empty;
            }
        }
        /// <summary>
        /// True whenever GuidMesa has any value, including Guid.Empty. Only null gives false.
        /// </summary>
        public bool EsMesa => this.GuidMesa.HasValue;
    }
}
