/*
 * A voucher concept type owned by a company. It stores flags for sales, stock, cheques and
 * printing, an int stock sign, and optional links to a bank and a voucher type. The constructor
 * creates the five child collections empty. Two computed properties turn SignoModStock into
 * ModificaStock and DescuentaStock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Comprobantes_Conceptos_Tipos
    {
        public Comprobantes_Conceptos_Tipos()
        {
            // Comprobantes_Valores and Comprobantes_Valores1 are two distinct relationships to the
            // same target type.
            this.Comprobantes_Valores = new HashSet<Comprobantes_Valores>();
            this.Comprobantes_Valores1 = new HashSet<Comprobantes_Valores>();
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }
    
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public int IdSubDiarioTipo { get; set; }
        public string Descripcion { get; set; }
        public bool EsVenta { get; set; }
        /// <summary>
        /// SignoModStock drives both computed properties below, so changing its meaning changes
        /// both.
        /// </summary>
        public int SignoModStock { get; set; }
        public Nullable<bool> FacturaObligada { get; set; }
        public Nullable<bool> IgualaCosto { get; set; }
        public Nullable<bool> InformeProveedor { get; set; }
        public Nullable<bool> EsTransfer { get; set; }
        public string GrupoSaldo { get; set; }
        public string Observaciones { get; set; }
        public Nullable<bool> CobroAutomatico { get; set; }
        public Nullable<bool> NoAdmitidoEnManejoCheques { get; set; }
        public Nullable<bool> ValoresALiquidar { get; set; }
        public Nullable<bool> EsCanjeDeCheque { get; set; }
        public Nullable<System.Guid> GuidBanco { get; set; }
        public Nullable<System.Guid> GuidComprobanteTipo { get; set; }
        public Nullable<int> IdStockAuditConcepto { get; set; }
        public Nullable<bool> ImprimeNotaPedido { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Comprobantes_Tipos Comprobantes_Tipos { get; set; }
        public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Comprobantes_Valores> Comprobantes_Valores { get; set; }
        public virtual ICollection<Comprobantes_Valores> Comprobantes_Valores1 { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }

        #region Propiedades calculadas
        /// <summary>
        /// ModificaStock is true for any non-zero sign. For example, 1 or -1 gives true, and 0
        /// gives false.
        /// </summary>
        public bool ModificaStock { get { return this.SignoModStock != 0; } }
        /// <summary>
        /// DescuentaStock is true only for exactly -1. A value of 1 gives false, and so does -2,
        /// even though ModificaStock is true for -2.
        /// </summary>
        public bool DescuentaStock { get { return this.SignoModStock == -1; } }   // Stock sale en más
        #endregion
    }
}
