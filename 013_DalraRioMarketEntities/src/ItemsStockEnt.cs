/*
 * Holds values that link GuidItem to GuidDeposito under GuidEmpresa, together with NumeroPartida,
 * its optional FechaVtoPartida, Ubicacion and two decimal amounts. Each property only reads or
 * writes its private backing field, with no checks, so it behaves like an auto-property.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ItemsStockEnt
    {
        #region Atributos privados

        private Guid _Guid;
        private Guid _GuidEmpresa;
        private Guid _GuidDeposito;
        private Guid _GuidItem;
        /// <summary>
        /// Strings default to null, not empty, when they are never assigned.
        /// </summary>
        private string _NumeroPartida;
        /// <summary>
        /// This is the only nullable field, so a missing date is null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _FechaVtoPartida;
        private string _Ubicacion;
        private decimal _CostoPartida;
        /// <summary>
        /// No setter bounds StockActual or CostoPartida, so negative or zero values are stored
        /// exactly as given.
        /// </summary>
        private decimal _StockActual;
        private int _Orden;
        /// <summary>
        /// Activo defaults to false on a new instance until it is set.
        /// </summary>
        private bool _Activo;
        #endregion

        #region Propiedades

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public Guid GuidEmpresa
        {
            get { return _GuidEmpresa; }
            set { _GuidEmpresa = value; }
        }

        public Guid GuidDeposito
        {
            get { return _GuidDeposito; }
            set { _GuidDeposito = value; }
        }

        public Guid GuidItem
        {
            get { return _GuidItem; }
            set { _GuidItem = value; }
        }

        public string NumeroPartida
        {
            get { return _NumeroPartida; }
            set { _NumeroPartida = value; }
        }

        public DateTime? FechaVtoPartida
        {
            get { return _FechaVtoPartida; }
            set { _FechaVtoPartida = value; }
        }

        public string Ubicacion
        {
            get { return _Ubicacion; }
            set { _Ubicacion = value; }
        }

        public decimal CostoPartida
        {
            get { return _CostoPartida; }
            set { _CostoPartida = value; }
        }

        public decimal StockActual
        {
            get { return _StockActual; }
            set { _StockActual = value; }
        }

        public int Orden
        {
            get { return _Orden; }
            set { _Orden = value; }
        }

        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }
        #endregion
    }
}
