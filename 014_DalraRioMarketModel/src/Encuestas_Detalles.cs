/*
 * One detail row of a survey, linking the survey through GuidEncuesta, an item through
 * GuidEncuestaItem and a satisfaction level through IdSatisfaccion, with the same creation,
 * deactivation and change stamps as the other records.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Encuestas_Detalles
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEncuesta { get; set; }
        public System.Guid GuidEncuestaItem { get; set; }
        /// <summary>
        /// IdSatisfaccion is an int, the same type as the Id of Encuestas_Satisfaccion referenced
        /// below; being non-nullable it is 0 on a new instance until set.
        /// </summary>
        public int IdSatisfaccion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Encuestas Encuestas { get; set; }
        public virtual Encuestas_Items Encuestas_Items { get; set; }
        public virtual Encuestas_Satisfaccion Encuestas_Satisfaccion { get; set; }
    }
}
