/*
 * Entity class for Vistas_Tablas_Campos_Contenido, which stores one string Valor for a table
 * field. It also carries audit columns and keys to the table, the field, a row and a reference.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Tablas_Campos_Contenido
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidVistaTablaCampo { get; set; }
        public string Valor { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// GuidRow, GuidReferencia and GuidVistaTabla are non-null Guids, so an unassigned one is
        /// Guid.Empty.
        /// </summary>
        public System.Guid GuidRow { get; set; }
        public System.Guid GuidReferencia { get; set; }
        public System.Guid GuidVistaTabla { get; set; }
    
        public virtual Vistas_Tablas Vistas_Tablas { get; set; }
        public virtual Vistas_Tablas_Campos Vistas_Tablas_Campos { get; set; }
    }
}
