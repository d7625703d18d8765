/*
 * Links two items, GuidItemReceta and GuidItemComposicion, through a decimal Cantidad, with audit
 * date-user pairs, Activo and Secuencia; both the Items and Items1 navigations point to Items
 * records.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Composiciones
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidItemReceta { get; set; }
        public System.Guid GuidItemComposicion { get; set; }
        /// <summary>
        /// Cantidad is a decimal, so fractional amounts keep exact decimal digits, and no range is
        /// checked in this class.
        /// </summary>
        public decimal Cantidad { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Items Items { get; set; }
        public virtual Items Items1 { get; set; }
    }
}
