/*
 * Holds one Items_Combos_Grupos row: a Descripcion, an Opcional flag, an Orden number, audit
 * date-user pairs, Activo and Secuencia, plus the Items_Combos_Detalles rows grouped under it.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Items_Combos_Grupos
    {
        public Items_Combos_Grupos()
        {
            // The detail collection starts as an empty HashSet, so it can be filled or read
            // without a null check.
            this.Items_Combos_Detalles = new HashSet<Items_Combos_Detalles>();
        }
    
        public System.Guid Guid { get; set; }
        public string Descripcion { get; set; }
        public bool Opcional { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public int Orden { get; set; }
    
        public virtual ICollection<Items_Combos_Detalles> Items_Combos_Detalles { get; set; }
    }
}
