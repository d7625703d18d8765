/*
 * Holds one Menu_Usuarios_Eventos row keyed by a Guid and has no navigation properties. AutoExec
 * is nullable, so a stored null stays distinct from false.
 */
namespace DalraRio.Market.Model
{
    using System;
    
    public partial class Menu_Usuarios_Eventos
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidUsuario { get; set; }
        public string Etiqueta { get; set; }
        public string Evento { get; set; }
        public string ImagenBoton { get; set; }
        public Nullable<bool> AutoExec { get; set; }
    }
}
