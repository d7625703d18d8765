/*
 * Plain data holder for an Items_Agrupadores row: Guid keys, date-and-user pairs for Alta, Baja
 * and Modif, an Activo flag, Secuencia, and links to one Empresas and many Items.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Items_Agrupadores
    {
        public Items_Agrupadores()
        {
            // Items starts empty rather than null, so callers can add to it or enumerate it at
            // once; the public setter can still replace it later.
            this.Items = new HashSet<Items>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Items> Items { get; set; }
    }
}
