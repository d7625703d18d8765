using System;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Templates for notifications
    /// </summary>
    public class Notificaciones_Templates
    {
        /// <summary>
        /// Guid of the notification template
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Name of the notification template
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Description of the notification template
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Subject of the notification
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Body of the notification
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Creation date
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Creation user guid
        /// </summary>
        public System.Guid GuidUsuarioAlta { get; set; }

        /// <summary>
        /// Deletion date
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Deletion user guid
        /// </summary>
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        /// <summary>
        /// Modification date
        /// </summary>
        public System.DateTime FechaModif { get; set; }

        /// <summary>
        /// Modification user guid
        /// </summary>
        public System.Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Status active?
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Internal purposes for sync
        /// </summary>
        public int Secuencia { get; set; }

        /// <summary>
        /// System template? (delete not allowed)
        /// </summary>
        public bool Sistema { get; set; }
    }
}
