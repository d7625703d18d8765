namespace DalraRio.SqlQueries
{
    /// <summary>
    /// Converts the date texts that SQL Server returns in style 112
    /// </summary>
    public static class ConvertMethods
    {
        /// <summary>
        /// From "yyyyMMdd" to "yyyy-MM-dd": "20230415" gives "2023-04-15"
        /// </summary>
        public static string ConvertFecha(string sFecha)
        {
            return sFecha.Substring(0, 4) + "-" + sFecha.Substring(4, 2) + "-" + sFecha.Substring(6, 2);
        }

        /// <summary>
        /// From "yyyyMM" to "yyyy-MM": "202304" gives "2023-04"
        /// </summary>
        public static string ConvertAnioMes(string sAnioMes)
        {
            return sAnioMes.Substring(0, 4) + "-" + sAnioMes.Substring(4, 2);
        }
    }
}
