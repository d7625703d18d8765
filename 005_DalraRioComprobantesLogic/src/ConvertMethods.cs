namespace DalraRio.SqlQueries
{
    /// <summary>
    /// Conversiones de los textos de fecha que devuelve SQL Server (estilo 112)
    /// </summary>
    public static class ConvertMethods
    {
        /// <summary>
        /// De "yyyyMMdd" a "yyyy-MM-dd": "20230415" da "2023-04-15"
        /// </summary>
        public static string ConvertFecha(string sFecha)
        {
            return sFecha.Substring(0, 4) + "-" + sFecha.Substring(4, 2) + "-" + sFecha.Substring(6, 2);
        }

        /// <summary>
        /// De "yyyyMM" a "yyyy-MM": "202304" da "2023-04"
        /// </summary>
        public static string ConvertAnioMes(string sAnioMes)
        {
            return sAnioMes.Substring(0, 4) + "-" + sAnioMes.Substring(4, 2);
        }
    }
}
