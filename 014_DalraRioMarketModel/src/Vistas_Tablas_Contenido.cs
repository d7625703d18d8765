/*
 * Entity class for Vistas_Tablas_Contenido, which stores one string Valor for a Vistas_Tablas row
 * through GuidVistaTabla, along with the audit columns used across this model.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Tablas_Contenido
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidVistaTabla { get; set; }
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
    
        public virtual Vistas_Tablas Vistas_Tablas { get; set; }
    }
}
