/*
 * Carries a button's data: a numeric id plus label, image and event strings, each property reading
 * and writing its own private field without checks.
 */
namespace DalraRio.Market.Entities
{
    public class VistasBotonEnt
    {
        /// <summary>
        /// Until assigned, Id is zero and the three strings are null.
        /// </summary>
        private int _Id;
        private string _Etiqueta;
        private string _Imagen;
        private string _Evento;

        public int Id
        {
            get => _Id;
            set => _Id = value;
        }
        public string Etiqueta
        {
            get => _Etiqueta;
            set => _Etiqueta = value;
        }
        public string Imagen
        {
            get => _Imagen;
            set => _Imagen = value;
        }
        public string Evento
        {
            get => _Evento;
            set => _Evento = value;
        }
    }
}
