using System;

namespace DalraRio.Library

{
    /// <summary>
    /// Fecha y hora de la máquina
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// La fecha y hora local actual
        /// </summary>
        public static DateTime LocalNow
        {
            get { return DateTime.Now; }
        }
    }

}
