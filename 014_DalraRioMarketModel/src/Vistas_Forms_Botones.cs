/*
 * Entity class for Vistas_Forms_Botones, a button on one form with a label, an image, an event and
 * an Orden position.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Forms_Botones
    {
        public Vistas_Forms_Botones()
        {
        }
    
        public System.Guid Guid { get; set; }
        public System.Guid GuidForm { get; set; }
        public string Etiqueta { get; set; }
        public string Imagen { get; set; }
        public string Evento { get; set; }
        /// <summary>
        /// Orden is a plain int, and nothing here makes it unique within a form.
        /// </summary>
        public int Orden { get; set; }
    
        public virtual Vistas_Forms Vistas_Forms { get; set; }
    }
}
