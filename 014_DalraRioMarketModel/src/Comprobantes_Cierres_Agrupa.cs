/*
 * A voucher closing group owned by a company, with a code, a description, an optional sub-journal
 * id and an optional column group. It holds collections for its detail rows, invoice types, debtor
 * and supplier vouchers, and client discrimination rows. The constructor creates all five
 * collections empty, so children can be attached to a new group right away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Comprobantes_Cierres_Agrupa
    {
        public Comprobantes_Cierres_Agrupa()
        {
            // If any of these five collections is missing from the constructor, adding to it on a
            // new instance throws.
            this.Comprobantes_Cierres_Detalle = new HashSet<Comprobantes_Cierres_Detalle>();
            this.Comprobantes_Fact_Tipos = new HashSet<Comprobantes_Fact_Tipos>();
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Entidades_Clientes_Discrim = new HashSet<Entidades_Clientes_Discrim>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
        public Nullable<int> GrupoColumna { get; set; }
        /// <summary>
        /// IdSudDiario is a nullable int kept beside the Contable_SubDiarios_Tipos navigation. Only
        /// the mapping links the two.
        /// </summary>
        public Nullable<int> IdSudDiario { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        /// <summary>
        /// Activo is a non-nullable bool here, unlike the nullable Activo in
        /// Bancos_Movimientos_Tipos.
        /// </summary>
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Comprobantes_Cierres_Detalle> Comprobantes_Cierres_Detalle { get; set; }
        public virtual ICollection<Comprobantes_Fact_Tipos> Comprobantes_Fact_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Entidades_Clientes_Discrim> Entidades_Clientes_Discrim { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
    }
}
