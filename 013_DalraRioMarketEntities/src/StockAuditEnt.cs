/*
 * Describes one stock audit entry. It records when (Fecha) and by whom (Usuario, a plain string),
 * a Concepto, the item's Codigo, Descripcion and NumeroPartida, and the Deposito, Agrupador,
 * Categoria and Fabricante names, each paired with an optional Guid. Quantities, Costo, Ajuste and
 * StockActual are decimals. Every member is a plain stored value with a backing field and nothing
 * is derived or checked, so keeping a name consistent with its Guid is up to whoever fills the
 * object.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class StockAuditEnt
    {
        /// <summary>
        /// Non-nullable, so it reads Guid.Empty until it is set.
        /// </summary>
        private System.Guid _Guid;
        public System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
            }
        }

        /// <summary>
        /// Fecha is a non-nullable DateTime, so an unset entry reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        private System.DateTime _Fecha;
        public System.DateTime Fecha
        {
            get
            {
                return _Fecha;
            }
            set
            {
                _Fecha = value;
            }
        }

        /// <summary>
        /// Usuario is a string, not a Guid or a UsuarioEnt, so nothing here ties it to the user
        /// held by AutenticacionEnt.
        /// </summary>
        private string _Usuario;
        public string Usuario
        {
            get
            {
                return _Usuario;
            }
            set
            {
                _Usuario = value;
            }
        }

        private string _Concepto;
        public string Concepto
        {
            get
            {
                return _Concepto;
            }
            set
            {
                _Concepto = value;
            }
        }

        /// <summary>
        /// Codigo here is a string, unlike the int Codigo of EmpresaEnt, so leading zeros or
        /// letters are kept as given.
        /// </summary>
        private string _Codigo;
        public string Codigo
        {
            get
            {
                return _Codigo;
            }
            set
            {
                _Codigo = value;
            }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                _Descripcion = value;
            }
        }

        private string _Observaciones;
        public string Observaciones
        {
            get
            {
                return _Observaciones;
            }
            set
            {
                _Observaciones = value;
            }
        }

        /// <summary>
        /// NumeroPartida is text, so whatever characters it is given are kept as they are.
        /// </summary>
        private string _NumeroPartida;
        public string NumeroPartida
        {
            get
            {
                return _NumeroPartida;
            }
            set
            {
                _NumeroPartida = value;
            }
        }

        /// <summary>
        /// GuidStock and the Guids below are nullable: null marks a missing link and is distinct
        /// from Guid.Empty.
        /// </summary>
        private System.Nullable<System.Guid> _GuidStock;
        public System.Nullable<System.Guid> GuidStock
        {
            get
            {
                return _GuidStock;
            }
            set
            {
                _GuidStock = value;
            }
        }

        private System.Nullable<System.Guid> _GuidDeposito;
        public System.Nullable<System.Guid> GuidDeposito
        {
            get
            {
                return _GuidDeposito;
            }
            set
            {
                _GuidDeposito = value;
            }
        }

        /// <summary>
        /// Deposito holds text alongside GuidDeposito; setting one does not change the other.
        /// </summary>
        private string _Deposito;
        public string Deposito
        {
            get
            {
                return _Deposito;
            }
            set
            {
                _Deposito = value;
            }
        }

        /// <summary>
        /// Agrupador, Categoria and Fabricante follow the same pattern: a text value plus a
        /// separate nullable Guid, each set independently.
        /// </summary>
        private string _Agrupador;
        public string Agrupador
        {
            get
            {
                return _Agrupador;
            }
            set
            {
                _Agrupador = value;
            }
        }

        private System.Nullable<System.Guid> _GuidAgrupador;
        public System.Nullable<System.Guid> GuidAgrupador
        {
            get
            {
                return _GuidAgrupador;
            }
            set
            {
                _GuidAgrupador = value;
            }
        }

        private string _Categoria;
        public string Categoria
        {
            get
            {
                return _Categoria;
            }
            set
            {
                _Categoria = value;
            }
        }

        private System.Nullable<System.Guid> _GuidCategoria;
        public System.Nullable<System.Guid> GuidCategoria
        {
            get
            {
                return _GuidCategoria;
            }
            set
            {
                _GuidCategoria = value;
            }
        }

        private string _Fabricante;
        public string Fabricante
        {
            get
            {
                return _Fabricante;
            }
            set
            {
                _Fabricante = value;
            }
        }

        private System.Nullable<System.Guid> _GuidFabricante;
        public System.Nullable<System.Guid> GuidFabricante
        {
            get
            {
                return _GuidFabricante;
            }
            set
            {
                _GuidFabricante = value;
            }
        }

        /// <summary>
        /// The decimal fields from here on default to 0 when not set, so an unset value cannot be
        /// told apart from a real zero.
        /// </summary>
        private decimal _CantidadMinVta;
        public decimal CantidadMinVta
        {
            get
            {
                return _CantidadMinVta;
            }
            set
            {
                _CantidadMinVta = value;
            }
        }

        private decimal _CantidadUnidades;
        public decimal CantidadUnidades
        {
            get
            {
                return _CantidadUnidades;
            }
            set
            {
                _CantidadUnidades = value;
            }
        }

        /// <summary>
        /// Habilitado is false for a new instance.
        /// </summary>
        private bool _Habilitado;
        public bool Habilitado
        {
            get
            {
                return _Habilitado;
            }
            set
            {
                _Habilitado = value;
            }
        }

        private decimal _Costo;
        public decimal Costo
        {
            get
            {
                return _Costo;
            }
            set
            {
                _Costo = value;
            }
        }

        /// <summary>
        /// Ajuste is stored on its own; nothing here computes it from Costo, StockActual or the
        /// quantities.
        /// </summary>
        private decimal _Ajuste;
        public decimal Ajuste
        {
            get
            {
                return _Ajuste;
            }
            set
            {
                _Ajuste = value;
            }
        }

        /// <summary>
        /// StockActual is a stored figure and is not recomputed when Ajuste or the quantities
        /// change.
        /// </summary>
        private decimal _StockActual;
        public decimal StockActual
        {
            get
            {
                return _StockActual;
            }
            set
            {
                _StockActual = value;
            }
        }

    }

}
