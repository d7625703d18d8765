/*
 * A payment condition owned by a company, with instalment count, day offsets, an extra percentage,
 * an optional value type, and flags for summaries, direct payment and cash on delivery. It links
 * to debtor vouchers, suppliers and supplier vouchers through collections, which the constructor
 * creates empty. It also links to two other payment conditions. The class only stores these values
 * and computes no due dates or amounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Comprobantes_Condiciones_Pagos
    {
        public Comprobantes_Condiciones_Pagos()
        {
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Entidades_Proveedores = new HashSet<Entidades_Proveedores>();
            this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();
        }
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        public int IdSubDiarioTipo { get; set; }
        /// <summary>
        /// All the schedule fields are nullable ints. Code that builds due dates must choose a
        /// default for each one that is null.
        /// </summary>
        public Nullable<int> CantidadCuotas { get; set; }
        public Nullable<int> DiasPrimerVencimiento { get; set; }
        public Nullable<int> APartirDiaSemana { get; set; }
        public Nullable<int> DiasVencimiento { get; set; }
        public Nullable<int> DiaDelMesVence { get; set; }
        public Nullable<bool> VaAResumen { get; set; }
        /// <summary>
        /// PorcAdicional is stored as given. Nothing here applies it to an amount.
        /// </summary>
        public Nullable<decimal> PorcAdicional { get; set; }
        public Nullable<System.Guid> GuidValorTipo { get; set; }
        public Nullable<int> DiasEntregaCheque { get; set; }
        public Nullable<int> DiasCalculoFlujoDeCaja { get; set; }
        public Nullable<bool> ActivaPagoDirecto { get; set; }
        public Nullable<System.Guid> GuidCoefPagoCuotas { get; set; }
        public Nullable<int> DiasDeGraciaCondicionAlVtoPorBloqueo { get; set; }
        public Nullable<bool> ContraEntrega { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        /// <summary>
        /// Activo is nullable here, so null, true and false are three separate states.
        /// </summary>
        public Nullable<bool> Activo { get; set; }
        public int Secuencia { get; set; }
    
        /// <summary>
        /// Two references point to other payment conditions, and they are separate relationships of
        /// the same type.
        /// </summary>
        public virtual Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pagos1 { get; set; }
        public virtual Comprobantes_Condiciones_Pagos Comprobantes_Condiciones_Pagos2 { get; set; }
        /// <summary>
        /// The Comprobantes_Valores_Tipos reference goes with the nullable GuidValorTipo column, so
        /// it may be absent.
        /// </summary>
        public virtual Comprobantes_Valores_Tipos Comprobantes_Valores_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual ICollection<Entidades_Proveedores> Entidades_Proveedores { get; set; }
        public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }
    }
}
