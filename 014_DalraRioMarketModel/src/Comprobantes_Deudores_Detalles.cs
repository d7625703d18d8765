/*
 * Holds one line of a debtor voucher with its item, stock, quantity, price, adjustment percentage,
 * tax and employee columns. It adds read-only totals computed from those values plus
 * caller-maintained display and working fields. Every computed property reads nullable amounts
 * with GetValueOrDefault, so a missing Precio, Costo, PorcAjuste or ImporteIVA counts as 0 instead
 * of throwing. Results use decimal arithmetic with no rounding applied.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;

    public class Comprobantes_Deudores_Detalles
    {
        /// <summary>
        /// Backing fields for display names that callers set. They are not resolved from the
        /// Entidades_Empleados navigations.
        /// </summary>
        private string _Categoria;

        private string _PrevEmpleado1;

        private string _PrevEmpleado2;

        private string _Empleado1;

        private string _Empleado2;

        /// <summary>
        /// Starts with an empty commission set, so commission rows can be added to a new line
        /// without a null check.
        /// </summary>
        public Comprobantes_Deudores_Detalles()
        {
            this.Entidades_Empleados_Comisiones = new HashSet<Entidades_Empleados_Comisiones>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidComprobante { get; set; }
        public Nullable<System.Guid> GuidDeposito { get; set; }
        public Nullable<System.Guid> GuidItem { get; set; }
        public Nullable<System.Guid> GuidStock { get; set; }
        public string Descripcion { get; set; }
        public string NumeroPartida { get; set; }
        public Nullable<decimal> Costo { get; set; }
        public Nullable<decimal> Precio { get; set; }
        public decimal Cantidad { get; set; }
        public Nullable<decimal> Faltas { get; set; }
        public Nullable<decimal> PorcAjuste { get; set; }
        public Nullable<System.Guid> GuidOferta { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<int> IdIva { get; set; }
        public Nullable<decimal> ImporteIVA { get; set; }
        public Nullable<System.Guid> GuidEmpleado1 { get; set; }
        public Nullable<System.Guid> GuidEmpleado2 { get; set; }
        public Nullable<bool> EsPostre { get; set; }
        public string TerminalName { get; set; }
        public string PrinterName { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaAPreparar { get; set; }
        public Nullable<System.DateTime> FechaPreparado { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public Nullable<decimal> PrecioAComisionar { get; set; }
    
        public virtual Comprobantes_Deudores Comprobantes_Deudores { get; set; }
        public virtual Items Items { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
        public virtual Ofertas Ofertas { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados1 { get; set; }
        public virtual ICollection<Entidades_Empleados_Comisiones> Entidades_Empleados_Comisiones { get; set; }

        /// <summary>
        /// An in-memory line number that starts at 0. It is kept separate from the stored Secuencia
        /// column.
        /// </summary>
        private decimal _NroRenglon = 0;
        public decimal NroRenglon
        {
            get { return _NroRenglon; }
            set { _NroRenglon = value; } 
        }

        /// <summary>
        /// An in-memory earlier quantity that starts at 0. Nothing here updates it when Cantidad
        /// changes.
        /// </summary>
        private decimal _CantPrev = 0;
        public decimal CantPrev
        {
            get { return _CantPrev; }
            set { _CantPrev = value; } 
        }


        /// <summary>
        /// Computes Cantidad times (Precio plus ImporteAjuste). Example: Precio 200, PorcAjuste 10
        /// and Cantidad 3 give an adjustment of 20, a unit price of 220 and a total of 660. With
        /// PorcAjuste -10 the same line gives 540.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal precio = Precio.GetValueOrDefault();
                precio += ImporteAjuste;
                return Cantidad * precio;
            }
        }

        /// <summary>
        /// The same product with the percentage ignored. For the example above that is 3 times 200,
        /// which is 600.
        /// </summary>
        public decimal TotalSinAjuste
        {
            get
            {
                decimal precio = Precio.GetValueOrDefault();
                return Cantidad * precio;
            }
        }

        /// <summary>
        /// Uses PrecioAComisionar when it has a value, otherwise Precio. The adjustment is still
        /// taken from ImporteAjuste, which is a percentage of Precio. Example: Precio 200,
        /// PrecioAComisionar 150, PorcAjuste 10 and Cantidad 3 give (150 + 20) times 3, which is
        /// 510.
        /// </summary>
        public decimal TotalAComisionar
        {
            get
            {
                decimal precio = PrecioAComisionar.HasValue ? PrecioAComisionar.GetValueOrDefault() : Precio.GetValueOrDefault();
                precio += ImporteAjuste;
                return Cantidad * precio;
            }
        }

        /// <summary>
        /// Works out PorcAjuste percent of Precio, so 10 on 200 gives 20. It returns 0 when
        /// PorcAjuste is null or zero. A negative percentage produces a discount.
        /// </summary>
        public decimal ImporteAjuste
        {
            get
            {
                decimal result = 0;
                if (PorcAjuste.HasValue && PorcAjuste != 0)
                {
                    decimal imp = Precio.GetValueOrDefault();
                    result = imp * PorcAjuste.Value / 100;
                }
                return result;
            }
        }

        /// <summary>
        /// Cantidad times Costo, with a missing Costo counted as 0. For example, Costo 80 and
        /// Cantidad 3 give 240.
        /// </summary>
        public decimal CostoTotal
        {
            get
            {
                decimal costo = Costo.GetValueOrDefault();
                return Cantidad * costo;
            }
        }

        /// <summary>
        /// True only when Descripcion is null or empty and GuidItem equals Guid.Empty. GuidItem is
        /// nullable and the comparison is lifted, so a null GuidItem is not equal to Guid.Empty and
        /// the result is false.
        /// </summary>
        public bool DetalleSinItem
        {
            get
            {
                return string.IsNullOrEmpty(this.Descripcion) && this.GuidItem == Guid.Empty;
            }
        }

        /// <summary>
        /// Adds Precio and ImporteIVA as stored, so 200 and 42 give 242. Neither value is
        /// multiplied by Cantidad.
        /// </summary>
        public decimal PrecioConIVA
        {
            get
            {
                decimal precio = Precio.GetValueOrDefault();
                decimal iva = ImporteIVA.GetValueOrDefault();
                return precio + iva;
            }
        }

        /// <summary>
        /// A caller-set flag that starts false. It is independent of DetalleSinItem, which is
        /// computed.
        /// </summary>
        private bool _IsFreeText = false;
        public bool IsFreeText
        {
            get { return _IsFreeText; }
            set { _IsFreeText = value; }
        }

        public string Categoria
        {
            get { return _Categoria; }
            set { _Categoria = value; }
        }

        public string PrevEmpleado1
        {
            get { return _PrevEmpleado1; }
            set { _PrevEmpleado1 = value; }
        }

        public string PrevEmpleado2
        {
            get { return _PrevEmpleado2; }
            set { _PrevEmpleado2 = value; }
        }

        public string Empleado1
        {
            get { return _Empleado1; }
            set { _Empleado1 = value; }
        }

        public string Empleado2
        {
            get { return _Empleado2; }
            set { _Empleado2 = value; }
        }
    }
}
