/*
 * One line of an offer: which item, and optionally which stock batch, it applies to. It stores
 * pricing fields (PrecioOferta, PrecioVenta, PorcOferta, CantidadMinima) and audit data. It also
 * has extra values, such as NewRecord and the item code and description, that are held in backing
 * fields.
 */
using DalraRio.Market.Entities;
using System;

namespace DalraRio.Market.Model
{
    public class Ofertas_Detalles
    {
        public Guid Guid { get; set; }
        public Guid GuidOferta { get; set; }
        public Guid GuidItem { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until set. Null, true and false are three distinct
        /// states.
        /// </summary>
        private Nullable<bool> _NewRecord;
        public Nullable<bool> NewRecord { get { return _NewRecord; } set { _NewRecord = value; } }

        /// <summary>
        /// This and Item_Descripcion are plain strings and are not read from the Items navigation.
        /// A caller must copy them in.
        /// </summary>
        private String _Item_Codigo;
        public String Item_Codigo { get { return _Item_Codigo; } set { _Item_Codigo = value; } }

        private String _Item_Descripcion;
        public String Item_Descripcion { get { return _Item_Descripcion; } set { _Item_Descripcion = value; } }

        /// <summary>
        /// No member here computes this from PrecioVenta or PorcOferta. Each of the three price
        /// fields is set on its own, and null means no value.
        /// </summary>
        private Nullable<decimal> _PrecioOferta;
        public Nullable<decimal> PrecioOferta { get { return _PrecioOferta; } set { _PrecioOferta = value; } }

        /// <summary>
        /// An int that starts at 0, while CantidadMinima below is a nullable decimal. The two are
        /// not linked in this class.
        /// </summary>
        private Int32 _Cantidad = 0;
        public Int32 Cantidad { get { return _Cantidad; } set { _Cantidad = value; } }

        public Nullable<Guid> GuidStock { get; set; }
        public Nullable<decimal> CantidadMinima { get; set; }
        public Nullable<decimal> PrecioVenta { get; set; }
        public Nullable<decimal> PorcOferta { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// These references are null until assigned, because the class has no constructor that sets
        /// them.
        /// </summary>
        public virtual Items Items { get; set; }
        public virtual Items_Stocks Items_Stocks { get; set; }
        public virtual Ofertas Ofertas { get; set; }
    }
}
