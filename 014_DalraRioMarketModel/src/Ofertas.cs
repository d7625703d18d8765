/*
 * Describes a promotional offer for a company, with an optional branch, an expiry, flags, an image
 * and an amount. It links to the offer's detail lines and to debtor voucher details. Two
 * properties are not part of the stored columns: Cantidad and the Detalles list.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Ofertas
    {
        public Guid Guid { get; set; }
        public int Codigo { get; set; }
        public Guid GuidEmpresa { get; set; }
        public Nullable<Guid> GuidSucursal { get; set; }
        public string Descripcion { get; set; }
        public Nullable<DateTime> Vencimiento { get; set; }
        /// <summary>
        /// Both flags are nullable bools, so null is a third state besides true and false.
        /// </summary>
        public Nullable<bool> CambioPrecio { get; set; }
        public Nullable<bool> EsCombo { get; set; }
        public string ImageFile { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public System.Int32 Secuencia { get; set; }
        public Nullable<decimal> Importe { get; set; }

        /// <summary>
        /// Starts at 0. Cantidad is a plain wrapper over this field.
        /// </summary>
        private Int32 _Cantidad = 0;
        public Int32 Cantidad { get { return _Cantidad; } set { _Cantidad = value; } }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned. It is separate from the
        /// Ofertas_Detalles collection below, and nothing here keeps the two in sync.
        /// </summary>
        public List<Ofertas_Detalles> Detalles { get; set; }

        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Comprobantes_Deudores_Detalles> Comprobantes_Deudores_Detalles { get; set; }
        public virtual ICollection<Ofertas_Detalles> Ofertas_Detalles { get; set; }

        #region Constructor

        /// <summary>
        /// Only the two ICollection navigations start as empty HashSets. Detalles and Empresas are
        /// left null.
        /// </summary>
        public Ofertas()
        {
            Comprobantes_Deudores_Detalles = new HashSet<Comprobantes_Deudores_Detalles>();
            Ofertas_Detalles = new HashSet<Ofertas_Detalles>();
        }

        #endregion
    }
}
