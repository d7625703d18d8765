/*
 * Holds one set of values in private fields behind pass-through properties. It also derives three
 * read-only values from them on every read: two coefficients computed from Cotizacion and
 * CotizacionCosto, and a display string. The stored CoeficienteRelacion and
 * CoeficienteRelacionCosto are not read by the derived coefficients, so the stored and derived
 * values can differ.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class MonedaEnt
    {
        #region Atributos privados

        private Guid _Guid;
        private int _Codigo;
        private string _Descripcion;
        private string _SignoMonetario;
        private decimal? _Cotizacion;
        private decimal? _CoeficienteRelacion;
        /// <summary>
        /// Activo is a nullable bool here, so callers must handle null as well as true and false.
        /// </summary>
        private bool? _Activo;
        private int _Secuencia;
        private decimal? _CotizacionCosto;
        private decimal? _CoeficienteRelacionCosto;
        private string _CodigoAfip;
        #endregion

        #region Propiedades

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public int Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public string SignoMonetario
        {
            get { return _SignoMonetario; }
            set { _SignoMonetario = value; }
        }

        public decimal? Cotizacion
        {
            get { return _Cotizacion; }
            set { _Cotizacion = value; }
        }

        public decimal? CoeficienteRelacion
        {
            get { return _CoeficienteRelacion; }
            set { _CoeficienteRelacion = value; }
        }

        public bool? Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }

        public int Secuencia
        {
            get { return _Secuencia; }
            set { _Secuencia = value; }
        }

        public decimal? CotizacionCosto
        {
            get { return _CotizacionCosto; }
            set { _CotizacionCosto = value; }
        }

        public decimal? CoeficienteRelacionCosto
        {
            get { return _CoeficienteRelacionCosto; }
            set { _CoeficienteRelacionCosto = value; }
        }

        public string CodigoAfip
        {
            get { return _CodigoAfip; }
            set { _CodigoAfip = value; }
        }

        #endregion

        #region Propiedades Derivadas

        /// <summary>
        /// The expression 100 / (100 * Cotizacion) reduces to 1 / Cotizacion. A Cotizacion of 4
        /// gives 100 / 400 = 0.25, and 3 gives 0.3333… to decimal precision. A null or zero
        /// Cotizacion returns 1 instead of dividing by zero, and a negative Cotizacion yields a
        /// negative coefficient.
        /// </summary>
        public decimal CoeficienteRelacionCalculado
        {
            get
            {
                return _Cotizacion.HasValue && _Cotizacion.Value != 0 ? 100 / (100 * _Cotizacion.Value) : 1;
            }
        }

        /// <summary>
        /// Applies the same rule to CotizacionCosto, again falling back to 1 when it is null or
        /// zero; for example, 5 gives 0.2.
        /// </summary>
        public decimal CoeficienteRelacionCostoCalculado
        {
            get
            {
                return _CotizacionCosto.HasValue && _CotizacionCosto.Value != 0 ? 100 / (100 * _CotizacionCosto.Value) : 1;
            }
        }

        /// <summary>
        /// Null fields format as empty, so a null SignoMonetario gives the Descripcion followed by
        /// a space and an empty pair of parentheses.
        /// </summary>
        public string DescConSigno
        {
            get { return string.Format("{0} ({1})", _Descripcion, _SignoMonetario); }
        }

        #endregion
    }
}
