/*
 * Holds one Items_Descuentos row for an Empresas record: a Descripcion, a decimal Porcentaje,
 * audit date-user pairs, Activo, Secuencia and an optional FechaEnviado.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Items_Descuentos
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Porcentaje is stored exactly as given; this class checks no bounds such as 0 to 100.
        /// </summary>
        public decimal Porcentaje { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.DateTime> FechaEnviado { get; set; }
    
        public virtual Empresas Empresas { get; set; }
    }
}
