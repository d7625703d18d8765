/*
 * One line of a cash count that ties a count to a currency type, with a quantity and a total. It
 * also holds a description and unit value set directly on the object, from which Importe is
 * derived.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Cajas_Arqueos_Detalles
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidCajaArqueo { get; set; }
        public System.Guid GuidCajaMonedaTipo { get; set; }
        public int Cantidad { get; set; }
        public decimal Total { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Cajas_Arqueos Cajas_Arqueos { get; set; }
        public virtual Cajas_Arqueos_Monedas_Tipos Cajas_Arqueos_Monedas_Tipos { get; set; }

        #region Propiedades de la clase en vez del Look up, hardcodeadas
        /// <summary>
        /// Descripcion and Valor are plain fields on this object and are not read through the
        /// Cajas_Arqueos_Monedas_Tipos navigation. Whoever builds the line must copy them in.
        /// </summary>
        private string _Descripcion;
        public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
        private decimal _Valor;
        public decimal Valor { get { return this._Valor; } set { this._Valor = value; } }
        /// <summary>
        /// Importe is recomputed on every read from Cantidad and the local Valor. For example, 3 ×
        /// 100.00 gives 300.00. It does not read the stored Total, and while Valor is unset it
        /// stays 0.
        /// </summary>
        public decimal Importe { get { return (this.Cantidad * this._Valor); } }
        #endregion
    }
}
