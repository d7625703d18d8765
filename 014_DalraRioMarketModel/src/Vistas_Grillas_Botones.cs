/*
 * Links one button to a grid, with Etiqueta, Imagen and Evento forwarded to the linked
 * Vistas_Botones record. Reading any of them with no linked record gives an empty string. Writing
 * any of them first creates a new Vistas_Botones, so the three values then live on that single
 * object.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Grillas_Botones
    {
        public string Etiqueta 
        { 
            get { return Vistas_Botones != null ? Vistas_Botones.Etiqueta : string.Empty; }
            set 
            {
                // Only the first setter call creates the object. Setting Etiqueta and then Imagen
                // leaves both values on one Vistas_Botones, not two.
                if (Vistas_Botones == null) Vistas_Botones = new Vistas_Botones();
                Vistas_Botones.Etiqueta = value; 
            }
        }
        public string Imagen 
        { 
            get { return Vistas_Botones != null ? Vistas_Botones.Imagen : string.Empty; }
            set 
            {
                if (Vistas_Botones == null) Vistas_Botones = new Vistas_Botones();
                Vistas_Botones.Imagen = value; 
            }
        }
        public string Evento 
        { 
            get { return Vistas_Botones != null ? Vistas_Botones.Evento : string.Empty; }
            set 
            {
                if (Vistas_Botones == null) Vistas_Botones = new Vistas_Botones();
                Vistas_Botones.Evento = value; 
            }
        }

        public System.Guid Guid { get; set; }
        public System.Guid GuidVistaGrilla { get; set; }
        /// <summary>
        /// IdBoton is a separate int and does not change when a setter creates a new
        /// Vistas_Botones.
        /// </summary>
        public int IdBoton { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Vistas_Botones Vistas_Botones { get; set; }
        public virtual Vistas_Grillas Vistas_Grillas { get; set; }
    }
}
