/*
 * Holds one Items_Preferencias row that ties a Descripcion to a single item and a single Empresas
 * record through GuidItem and GuidEmpresa, with audit date-user pairs, Activo and Secuencia.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Preferencias
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidItem { get; set; }
        /// <summary>
        /// Nothing in this class keeps GuidItem unique, so one item can have several rows, each
        /// with its own Descripcion.
        /// </summary>
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Empresas Empresas { get; set; }
        public virtual Items Items { get; set; }
    }
}
