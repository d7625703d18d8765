/*
 * Represents one Menu_Items row keyed by a Guid, with Orden, audit fields, an optional GuidEmpresa
 * and navigation properties to its Menu_Eventos, its Menu_Items_Tipos, and the
 * Seguridad_Roles_Menu_Items, Vistas_Forms and Vistas_Grillas linked to it. It also references its
 * own type twice, once as a single entity and once as a collection, so items can form a tree.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Menu_Items
    {
        /// <summary>
        /// All four collections are created up front, so callers can add children or links to a new
        /// item before it is saved, without null checks.
        /// </summary>
        public Menu_Items()
        {
            this.Menu_Items1 = new HashSet<Menu_Items>();
            this.Seguridad_Roles_Menu_Items = new HashSet<Seguridad_Roles_Menu_Items>();
            this.Vistas_Forms = new HashSet<Vistas_Forms>();
            this.Vistas_Grillas = new HashSet<Vistas_Grillas>();
        }
    
        public System.Guid Guid { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int IdMenuItemTipo { get; set; }
        public int Orden { get; set; }
        public Nullable<int> IdMenuEvento { get; set; }
        public Nullable<System.Guid> GuidParent { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public Nullable<System.Guid> GuidEmpresa { get; set; }
        public Nullable<int> IdRefValor { get; set; }
    
        public virtual Menu_Eventos Menu_Eventos { get; set; }
        /// <summary>
        /// Menu_Items1 is the collection end and Menu_Items2 the single end of the same-type link
        /// between items.
        /// </summary>
        public virtual ICollection<Menu_Items> Menu_Items1 { get; set; }
        public virtual Menu_Items Menu_Items2 { get; set; }
        public virtual Menu_Items_Tipos Menu_Items_Tipos { get; set; }
        public virtual ICollection<Seguridad_Roles_Menu_Items> Seguridad_Roles_Menu_Items { get; set; }
        public virtual ICollection<Vistas_Forms> Vistas_Forms { get; set; }
        public virtual ICollection<Vistas_Grillas> Vistas_Grillas { get; set; }
    }
}
