/*
 * Holds one Items_Fabricantes row for an Empresas record, with a Descripcion, audit date-user
 * pairs, Activo, Secuencia and an optional FechaEnviado, plus the related Items and
 * Entidades_Proveedores collections.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Items_Fabricantes
    {
        public Items_Fabricantes()
        {
            // Both collections start as empty HashSets so they can be filled or enumerated
            // straight away; a HashSet ignores an added element that equals one it already holds.
            this.Items = new HashSet<Items>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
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
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
    }
}
