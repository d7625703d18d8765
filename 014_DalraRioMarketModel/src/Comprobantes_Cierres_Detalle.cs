/*
 * A single line of a closing group. It holds many optional settings about percentages, VAT
 * grouping, totals, book columns and jurisdiction codes, and each line belongs to one
 * Comprobantes_Cierres_Agrupa through its Guid. It links to a VAT type and to other detail lines
 * of the same class through a parent reference and a child collection. The constructor creates
 * both of its collections empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Comprobantes_Cierres_Detalle
    {
        public Comprobantes_Cierres_Detalle()
        {
            // The self collection and the single self reference further down form a separate
            // relationship to other detail lines.
            this.Comprobantes_Cierres_Detalle1 = new HashSet<Comprobantes_Cierres_Detalle>();
            this.Entidades_Clientes_Discrim = new HashSet<Entidades_Clientes_Discrim>();
        }
        public System.Guid Guid { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidComprobCierreAgrupa { get; set; }
        public string Descripcion { get; set; }
        public Nullable<bool> AplicaRenglon { get; set; }
        public Nullable<int> IdIvaAgrupador { get; set; }
        /// <summary>
        /// PorcentajeAAplicar is only stored here and is not applied anywhere in this class. It is
        /// null when unset, so readers must not treat it as zero by default.
        /// </summary>
        public Nullable<decimal> PorcentajeAAplicar { get; set; }
        public Nullable<System.Guid> GuidComprobCierreDetAplica { get; set; }
        public Nullable<bool> AplicaTotal { get; set; }
        public Nullable<bool> GrabaCierreFactura { get; set; }
        public Nullable<bool> PresentaCierreFactura { get; set; }
        public Nullable<int> OrdenCierreFactura { get; set; }
        /// <summary>
        /// IdSubDiarioTipo is a string here but an int in Comprobantes_Conceptos_Tipos and
        /// Comprobantes_Condiciones_Pagos. Comparing them needs a conversion.
        /// </summary>
        public string IdSubDiarioTipo { get; set; }
        public string DescColLibroIva { get; set; }
        public Nullable<int> EnQueColumnaSuma { get; set; }
        public Nullable<int> GrupoColumna { get; set; }
        public Nullable<int> IdentificadorBajada { get; set; }
        /// <summary>
        /// Most flags here are nullable bools, so a check must decide whether null counts as false.
        /// </summary>
        public Nullable<bool> UnCierreXTotalFac { get; set; }
        public string IdSegunAfip { get; set; }
        public Nullable<int> IdIvaAgrupadorAplica { get; set; }
        public Nullable<int> IdIvaRefValorExterno { get; set; }
        public string CodigoJurisdiccionIIBB { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Comprobantes_Cierres_Agrupa Comprobantes_Cierres_Agrupa { get; set; }
        public virtual ICollection<Comprobantes_Cierres_Detalle> Comprobantes_Cierres_Detalle1 { get; set; }
        public virtual Comprobantes_Cierres_Detalle Comprobantes_Cierres_Detalle2 { get; set; }
        public virtual Iva_Tipos Iva_Tipos { get; set; }
        public virtual ICollection<Entidades_Clientes_Discrim> Entidades_Clientes_Discrim { get; set; }
    }
}
