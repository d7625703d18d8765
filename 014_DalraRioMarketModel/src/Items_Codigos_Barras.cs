/*
 * Holds one Items_Codigos_Barras row linking a CodigoBarra string to an item through GuidItem and
 * the Items navigation, and to an Empresas record, with audit date-user pairs, Activo and
 * Secuencia.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Codigos_Barras
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidItem { get; set; }
        public string CodigoBarra { get; set; }
        /// <summary>
        /// Principal is a plain flag, and nothing in this class stops several rows for the same
        /// item from having it set.
        /// </summary>
        public bool Principal { get; set; }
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
