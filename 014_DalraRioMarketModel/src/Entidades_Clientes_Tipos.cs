/*
 * Client types owned by a company, with audit stamps and a set of notification email records that
 * the constructor starts empty.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
    public partial class Entidades_Clientes_Tipos
    {
        public Entidades_Clientes_Tipos()
        {
            this.Notificaciones_Emails = new HashSet<Notificaciones_Emails>();
        }
    
        public System.Guid Guid { get; set; }
        /// <summary>
        /// Only one GuidEmpresa key is declared, yet two company references follow, Empresas and
        /// Empresas1, which pair with the two collections of this type on Empresas.
        /// </summary>
        public System.Guid GuidEmpresa { get; set; }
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
        public virtual Empresas Empresas1 { get; set; }
        /// <summary>
        /// Notificaciones_Emails starts as an empty set and can be replaced through its public
        /// setter.
        /// </summary>
        public virtual ICollection<Notificaciones_Emails> Notificaciones_Emails { get; set; }
    }
}
