/*
 * Represents one Mesas row with its Numero and Etiqueta, layout integers (Alto, Ancho and two
 * margins), CantPersonas, a state Id, audit fields, Secuencia and Color. Navigation properties
 * reach its Empresas, Mesas_Estados and Mesas_Sectores, and collect the Comprobantes_Deudores,
 * Encuestas, Mesas_Reservas and Comprobantes_Pedidos linked to it.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Mesas
    {
        /// <summary>
        /// All four collections start empty, so new entities can be attached to a new Mesas before
        /// it is saved. Because each collection is a HashSet, adding the same instance twice leaves
        /// a single entry.
        /// </summary>
        public Mesas()
        {
            this.Comprobantes_Deudores = new HashSet<Comprobantes_Deudores>();
            this.Encuestas = new HashSet<Encuestas>();
            this.Mesas_Reservas = new HashSet<Mesas_Reservas>();
            this.Comprobantes_Pedidos = new HashSet<Comprobantes_Pedidos>();
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidSector { get; set; }
        public int Numero { get; set; }
        public string Etiqueta { get; set; }
        /// <summary>
        /// Alto, Ancho, MargenSuperior and MargenIzquierdo are plain ints with no range check here,
        /// so zero or negative values are stored as given.
        /// </summary>
        public int Alto { get; set; }
        public int Ancho { get; set; }
        public int MargenSuperior { get; set; }
        public int MargenIzquierdo { get; set; }
        public int CantPersonas { get; set; }
        /// <summary>
        /// Reacomodable is nullable, so a stored null stays distinct from false.
        /// </summary>
        public Nullable<bool> Reacomodable { get; set; }
        public int IdEstado { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public bool EsMesa { get; set; }
        public string Color { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
    
        public virtual ICollection<Comprobantes_Deudores> Comprobantes_Deudores { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual ICollection<Encuestas> Encuestas { get; set; }
        public virtual Mesas_Estados Mesas_Estados { get; set; }
        public virtual Mesas_Sectores Mesas_Sectores { get; set; }
        public virtual ICollection<Mesas_Reservas> Mesas_Reservas { get; set; }
        public virtual ICollection<Comprobantes_Pedidos> Comprobantes_Pedidos { get; set; }
    }
}
