using System.Drawing;

namespace DalraRio.Library

{
    /// <summary>
    /// Colores estándar para los controles y mensajes
    /// </summary>
    public static class CustomColors
    {
        /// <summary>
        /// Obtiene el color de los controles que recibiran una captura obligatoria
        /// </summary>
        public static System.Drawing.Color MandatoryColor
        {
            // Light pink via the three-argument overload, so alpha is always 255 (opaque).
            get { return Color.FromArgb(255, 217, 255); }
        }

        /// <summary>
        /// Obtiene el color de los controles que se deshabilitaron, (Que no se usan)
        /// </summary>
        public static System.Drawing.Color DisabledColor
        {
            // Light grey (240,240,240), opaque; each get returns a new struct value, so callers
            // cannot alter the shared colour.
            get { return Color.FromArgb(240, 240, 240); }
        }

        /// <summary>
        /// Obtiene el color de los controles activos en pantalla
        /// </summary>
        public static System.Drawing.Color EnabledColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// Obtiene el color para la bandera de resultado en warning
        /// </summary>
        public static System.Drawing.Color WarningMessage
        {
            get { return Color.Chocolate; }
        }

        /// <summary>
        /// Obtiene el color para la bandera de resultado en error
        /// </summary>
        public static System.Drawing.Color ErrorMessage
        {
            get { return Color.Red; }
        }

        /// <summary>
        /// Obtiene el color para la bandera de resultado en informacion
        /// </summary>
        public static System.Drawing.Color InfoMessage
        {
            get { return Color.Green; }
        }

    }
}
