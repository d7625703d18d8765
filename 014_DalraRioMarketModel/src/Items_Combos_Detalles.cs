/*
 * Holds one Items_Combos_Detalles row: two item Guids, GuidItemCombo and GuidItemDetalle, a
 * decimal Cantidad, an optional Precio, and optional links to an Items_Stocks row and an
 * Items_Combos_Grupos group, with audit date-user pairs, Activo and Secuencia.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Combos_Detalles
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidItemCombo { get; set; }
        public System.Guid GuidItemDetalle { get; set; }
        /// <summary>
        /// GuidStock and GuidGrupo are nullable, so the Items_Stocks and Items_Combos_Grupos
        /// navigations may be null and code reading them must allow for that.
        /// </summary>
        public Nullable<System.Guid> GuidStock { get; set; }
        public Nullable<System.Guid> GuidGrupo { get; set; }
        public decimal Cantidad { get; set; }
        public Nullable<decimal> Precio { get; set; }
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
        public virtual Items_Combos_Grupos Items_Combos_Grupos { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
    }
}
