/*
 * Holds one Iva_Tipos row with an int Id, a nullable Porcentaje, nullable IvaDefecto and
 * IvaOperaEsp flags, CITI strings, an optional IVATipoFactElec number and Secuencia. The
 * constructor gives each of its six related collections an empty HashSet, so Items, closing rows
 * and supplier detail rows can be added straight away.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Iva_Tipos
    {
        public Iva_Tipos()
        {
            this.Items = new HashSet<Items>();
            // Items and Items1 hold the same type but are separate sets, each created on its own.
            this.Items1 = new HashSet<Items>();
            this.Comprobantes_Cierres_Detalle = new HashSet<Comprobantes_Cierres_Detalle>();
            this.Comprobantes_Deudores_Cierres = new HashSet<Comprobantes_Deudores_Cierres>();
            this.Comprobantes_Proveedores_Detalles = new HashSet<Comprobantes_Proveedores_Detalles>();
            this.Comprobantes_Proveedores_Cierres = new HashSet<Comprobantes_Proveedores_Cierres>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Porcentaje is nullable, so code that calculates with it must decide what a null rate
        /// means and cannot assume zero.
        /// </summary>
        public Nullable<decimal> Porcentaje { get; set; }
        public Nullable<bool> IvaDefecto { get; set; }
        public Nullable<bool> IvaOperaEsp { get; set; }
        public string CITIAlicuota { get; set; }
        public string CITITipoAgrup { get; set; }
        public Nullable<int> IVATipoFactElec { get; set; }
        public string DescFactAcumDetPorIVA { get; set; }
        public int Secuencia { get; set; }
    
        public virtual ICollection<Items> Items { get; set; }
        public virtual ICollection<Items> Items1 { get; set; }
        public virtual ICollection<Comprobantes_Cierres_Detalle> Comprobantes_Cierres_Detalle { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Cierres> Comprobantes_Deudores_Cierres { get; set; }
        public virtual ICollection<Comprobantes_Proveedores_Detalles> Comprobantes_Proveedores_Detalles { get; set; }
        public virtual ICollection<Comprobantes_Proveedores_Cierres> Comprobantes_Proveedores_Cierres { get; set; }
    }
}
