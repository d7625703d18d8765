/*
 * Holds one header record with its list of detail rows, each property backed by a private field.
 * Most properties just pass values through. The origin and destination deposit properties keep an
 * ItemsDepositoEnt in step: setting GuidDepositoOrigen or GuidDepositoDestino creates the object
 * when it is missing and copies the Guid into it. DepositoOrigen and DepositoDestino read and
 * write that object's Nombre. RemitoInternoEstado exposes IdEstado as an enum value.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities
{
    public class RemitosInternoEnt
    {
        #region Atributos

        private Guid _Guid;
        private DateTime _FechaAlta;
        private DateTime? _FechaEnvio;
        private DateTime? _FechaRecepcion;
        private int _IdEstado;
        private string _Estado;
        private Guid _GuidUsuarioAlta;
        private string _UsuarioAlta;
        private Guid? _GuidUsuarioReceptor;
        private string _UsuarioReceptor;
        private Guid _GuidDepositoOrigen;
        /// <summary>
        /// Starts null and is created lazily by the GuidDepositoOrigen or DepositoOrigen setters,
        /// or replaced outright through DepositoOrigenEnt.
        /// </summary>
        private ItemsDepositoEnt _DepositoOrigenEnt;
        private Guid _GuidDepositoDestino;
        private ItemsDepositoEnt _DepositoDestinoEnt;
        private int? _IdPrevEstado;
        private string _PrevEstado;
        private bool _Activo;
        private DateTime _FechaModif;
        private Guid _GuidUsuarioModif;
        private string _UsuarioModif;
        private int _Numero;
        private DateTime? _FechaEnviado;
        private int? _IdEstadoPrev;
        private DateTime? _FechaBaja;
        private Guid? _GuidUsuarioBaja;
        private string _UsuarioAnulo;
        private Guid? _GuidRepartidor;
        /// <summary>
        /// Starts as an empty list, so a new instance can add rows without a null check; only
        /// assigning null through the Detalles setter makes it null.
        /// </summary>
        private List<RemitosInternosDetalleEnt> _Detalles = new List<RemitosInternosDetalleEnt>();
        private string _Repartidor;
        #endregion

        #region Propiedades
        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public DateTime FechaAlta
        {
            get { return _FechaAlta; }
            set { _FechaAlta = value; }
        }

        public DateTime? FechaEnvio
        {
            get { return _FechaEnvio; }
            set { _FechaEnvio = value; }
        }

        public DateTime? FechaRecepcion
        {
            get { return _FechaRecepcion; }
            set { _FechaRecepcion = value; }
        }

        public int IdEstado
        {
            get { return _IdEstado; }
            set { _IdEstado = value; }
        }

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public Guid GuidUsuarioAlta
        {
            get { return _GuidUsuarioAlta; }
            set { _GuidUsuarioAlta = value; }
        }

        public string UsuarioAlta
        {
            get { return _UsuarioAlta; }
            set { _UsuarioAlta = value; }
        }

        public Guid? GuidUsuarioReceptor
        {
            get { return _GuidUsuarioReceptor; }
            set { _GuidUsuarioReceptor = value; }
        }

        public string UsuarioReceptor
        {
            get { return _UsuarioReceptor; }
            set { _UsuarioReceptor = value; }
        }

        public Guid GuidDepositoOrigen
        {
            get { return _GuidDepositoOrigen; }
            // The Guid is also copied into the deposit object so that the object's Guid and
            // GuidDepositoOrigen agree. For example, setting X when no object exists creates a new
            // ItemsDepositoEnt with Guid X and a null Nombre. When an object already exists, only
            // its Guid is overwritten and its Nombre is kept.
            set
            {
                _GuidDepositoOrigen = value;
                if (_DepositoOrigenEnt == null)
                    _DepositoOrigenEnt = new ItemsDepositoEnt();
                _DepositoOrigenEnt.Guid = value;
            }
        }

        public ItemsDepositoEnt DepositoOrigenEnt
        {
            get
            {
                return _DepositoOrigenEnt;
            }
            // Assigning an object here does not update _GuidDepositoOrigen, so the two can
            // disagree. Setting GuidDepositoOrigen afterwards overwrites the new object's Guid.
            set
            {
                _DepositoOrigenEnt = value;
            }
        }

        public string DepositoOrigen
        {
            // Returns an empty string, not null, when no deposit object exists. It can still
            // return null when the object exists with no Nombre, for example right after the
            // GuidDepositoOrigen setter created it.
            get { return _DepositoOrigenEnt != null ? _DepositoOrigenEnt.Nombre : string.Empty; }
            // Null or empty values are ignored and any existing Nombre stays in place, so this
            // setter cannot clear the name.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (_DepositoOrigenEnt == null)
                        _DepositoOrigenEnt = new ItemsDepositoEnt();
                    _DepositoOrigenEnt.Nombre = value;
                }
            }
        }

        public Guid GuidDepositoDestino
        {
            get { return _GuidDepositoDestino; }
            // Mirrors GuidDepositoOrigen for the destination: it creates _DepositoDestinoEnt when
            // null and writes the Guid into it.
            set
            {
                _GuidDepositoDestino = value;
                if (_DepositoDestinoEnt == null)
                    _DepositoDestinoEnt = new ItemsDepositoEnt();
                _DepositoDestinoEnt.Guid = value;
            }
        }

        public ItemsDepositoEnt DepositoDestinoEnt
        {
            get
            {
                return _DepositoDestinoEnt;
            }
            // As with the origin, assigning the object leaves _GuidDepositoDestino unchanged.
            set
            {
                _DepositoDestinoEnt = value;
            }
        }

        public string DepositoDestino
        {
            // Returns an empty string when no object exists; otherwise returns the object's
            // Nombre, which may be null.
            get { return _DepositoDestinoEnt != null ? _DepositoDestinoEnt.Nombre : string.Empty; }
            // Ignores null or empty input, so an existing Nombre is never cleared here.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (_DepositoDestinoEnt == null)
                        _DepositoDestinoEnt = new ItemsDepositoEnt();
                    _DepositoDestinoEnt.Nombre = value;
                }
            }
        }

        public int? IdPrevEstado
        {
            get { return _IdPrevEstado; }
            set { _IdPrevEstado = value; }
        }

        public string PrevEstado
        {
            get { return _PrevEstado; }
            set { _PrevEstado = value; }
        }

        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }

        public DateTime FechaModif
        {
            get { return _FechaModif; }
            set { _FechaModif = value; }
        }

        public Guid GuidUsuarioModif
        {
            get { return _GuidUsuarioModif; }
            set { _GuidUsuarioModif = value; }
        }

        public string UsuarioModif
        {
            get { return _UsuarioModif; }
            set { _UsuarioModif = value; }
        }

        public int Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        public DateTime? FechaEnviado
        {
            get { return _FechaEnviado; }
            set { _FechaEnviado = value; }
        }

        public int? IdEstadoPrev
        {
            get { return _IdEstadoPrev; }
            set { _IdEstadoPrev = value; }
        }

        public DateTime? FechaBaja
        {
            get { return _FechaBaja; }
            set { _FechaBaja = value; }
        }

        public Guid? GuidUsuarioBaja
        {
            get { return _GuidUsuarioBaja; }
            set { _GuidUsuarioBaja = value; }
        }

        public string UsuarioAnulo
        {
            get { return _UsuarioAnulo; }
            set { _UsuarioAnulo = value; }
        }

        public Guid? GuidRepartidor
        {
            get { return _GuidRepartidor; }
            set { _GuidRepartidor = value; }
        }

        /// <summary>
        /// The getter returns the same list instance each time, so callers who add to it change
        /// this header's rows. The setter swaps the whole reference.
        /// </summary>
        public List<RemitosInternosDetalleEnt> Detalles
        {
            get { return _Detalles; }
            set { _Detalles = value; }
        }

        public RemitosInternosEstados RemitoInternoEstado
        {
            // Casts IdEstado directly with no range check. An IdEstado that matches no named
            // member still yields an enum value of that number, and the default 0 maps to the
            // member valued 0, if there is one.
            get
            {
                return (RemitosInternosEstados)IdEstado;
            }
        }

        public string Repartidor
        {
            get { return _Repartidor; }
            set { _Repartidor = value; }
        }

        #endregion
    }
}
