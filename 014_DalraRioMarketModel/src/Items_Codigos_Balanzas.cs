/*
 * Holds one Items_Codigos_Balanzas row identified by an int DigitoId, with nullable Inicio, Largo
 * and Divisor integers for each of Codigo, Cantidad and Importe, plus Observacion and Secuencia.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Codigos_Balanzas
    {
        public int DigitoId { get; set; }
        /// <summary>
        /// Each of these integers is optional on its own, and nothing here requires the Inicio,
        /// Largo and Divisor of one group to be set together.
        /// </summary>
        public Nullable<int> InicioCodigo { get; set; }
        public Nullable<int> LargoCodigo { get; set; }
        public Nullable<int> DivisorCodigo { get; set; }
        public Nullable<int> InicioCantidad { get; set; }
        public Nullable<int> LargoCantidad { get; set; }
        public Nullable<int> DivisorCantidad { get; set; }
        public Nullable<int> InicioImporte { get; set; }
        public Nullable<int> LargoImporte { get; set; }
        public Nullable<int> DivisorImporte { get; set; }
        public string Observacion { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
    }
}
