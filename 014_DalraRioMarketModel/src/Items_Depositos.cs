/*
 * Holds one Items_Depositos row that belongs to a Sucursales record through GuidSucursal, with a
 * Nombre, audit date-user pairs, Activo, Secuencia and an optional FechaEnviado. The constructor
 * starts every related collection empty: stock rows, stock audit rows, Comprobantes_Proveedores
 * and two separate sets of Remitos_Internos.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Items_Depositos
    {
        public Items_Depositos()
        {
            this.Items_Stocks = new HashSet<Items_Stocks>();
            this.Items_Stocks_Audit = new HashSet<Items_Stocks_Audit>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
            this.Remitos_Internos = new HashSet<Remitos_Internos>();
            // Remitos_Internos and Remitos_Internos1 hold the same type but are separate sets,
            // each created on its own, so filling one never changes the other.
            this.Remitos_Internos1 = new HashSet<Remitos_Internos>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidSucursal { get; set; }
        public string Nombre { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// FechaEnviado is nullable, so a row with no value holds null here instead of a default
        /// date.
        /// </summary>
        public Nullable<System.DateTime> FechaEnviado { get; set; }
    
        public virtual Sucursales Sucursales { get; set; }
        public virtual ICollection<Items_Stocks> Items_Stocks { get; set; }
        public virtual ICollection<Items_Stocks_Audit> Items_Stocks_Audit { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
        public virtual ICollection<Remitos_Internos> Remitos_Internos { get; set; }
        public virtual ICollection<Remitos_Internos> Remitos_Internos1 { get; set; }
    }
}
