using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Remitos internos
    /// </summary>
    public class Remitos_Internos
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Remitos_Internos()
        {
            // Start empty so detail lines can be added before the transfer is saved.
            this.Remitos_Internos_Detalle = new HashSet<Remitos_Internos_Detalle>();
        }

        /// <summary>
        /// Cabecera de remitos internos
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Guid de empresa origen
        /// </summary>
        public System.Guid GuidEmpresa { get; set; }

        /// <summary>
        /// Guid de sucursal de origen
        /// </summary>
        public System.Guid GuidSucursal { get; set; }

        /// <summary>
        /// Guid de deposito de origen
        /// </summary>
        public System.Guid GuidDepositoOrigen { get; set; }

        /// <summary>
        /// Guid de deposito de destino
        /// </summary>
        public System.Guid GuidDepositoDestino { get; set; }

        /// <summary>
        /// Numero de comprobante
        /// </summary>
        public int Numero { get; set; }

        /// <summary>
        /// Id de estado
        /// </summary>
        public int IdEstado { get; set; }

        /// <summary>
        /// Id de estado previo
        /// </summary>
        public Nullable<int> IdEstadoPrev { get; set; }

        /// <summary>
        /// Activo?
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Fecha de alta
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Usuario de alta
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Fecha de baja
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Usuario de baja
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        /// <summary>
        /// Fecha de modificacion
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Usuario de modificacion
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Fecha de envio
        /// </summary>
        public Nullable<System.DateTime> FechaEnviado { get; set; }

        /// <summary>
        /// Usuario de envio
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioEnvio { get; set; }

        /// <summary>
        /// Fecha de recepcion
        /// </summary>
        public Nullable<System.DateTime> FechaRecepcion { get; set; }

        /// <summary>
        /// Usuario de recepcion
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioReceptor { get; set; }

        /// <summary>
        /// Fecha de envio de base local a remota
        /// </summary>
        public Nullable<System.DateTime> FechaEnvio { get; set; }

        public virtual Empresas Empresas { get; set; }
        /// <summary>
        /// Two navigations to the same warehouse type, one for each of GuidDepositoOrigen and
        /// GuidDepositoDestino; the mapping decides which is which.
        /// </summary>
        public virtual Items_Depositos Items_Depositos { get; set; }
        public virtual Items_Depositos Items_Depositos1 { get; set; }
        public virtual ICollection<Remitos_Internos_Detalle> Remitos_Internos_Detalle { get; set; }
        /// <summary>
        /// Likewise two state navigations, one for IdEstado and one for IdEstadoPrev; the second is
        /// null when IdEstadoPrev is null.
        /// </summary>
        public virtual Remitos_Internos_Estados Remitos_Internos_Estados { get; set; }
        public virtual Remitos_Internos_Estados Remitos_Internos_Estados1 { get; set; }
        public virtual Sucursales Sucursales { get; set; }
    }
}
