/*
 * Reads configuration values from a Parametros table by key and converts them to typed values.
 * Every typed getter goes through GetParametroTexto, which returns the ValorDefault column of the
 * first matching row as text, or an empty string when the query fails or finds no row. The strict
 * getters turn any conversion failure, including that empty text, into an Exception naming the
 * key. The two-argument GetParametroLogico returns the caller's default instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DalraRio.Library;

namespace DalraRio.Parametros.SqlDataAccess
{
    public class SqlDataAccess
    {

        public static string GetParametroTexto(string Clave)
        {
            try
            {
                string cadenaSQL = "SELECT ValorDefault FROM Parametros WHERE Clave = '{0}'";

                // Quotes in the key are doubled so the key stays inside the string literal, and a
                // null key is searched as an empty one.
                string query = string.Format(cadenaSQL, (Clave ?? string.Empty).Replace("'", "''"));

                DataSet ds = DataAccessHelper.ExecuteCommandDataSet(query);

                // With no matching row, Rows[0] throws and the catch below turns that into an
                // empty string; if several rows match, only the first is used.
                DataRow dr = ds.Tables[0].Rows[0];

                return dr[0].ToString();
            }
            catch 
			{
                return string.Empty;
            }
        }
        
		public static decimal GetParametroDecimal(string Clave)
        {
            try
            {
                return ConvertionHelper.GetDecimalValue(GetParametroTexto(Clave));
            }
            catch 
			{
                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }

        public static int GetParametroEntero(string Clave)
        {
            try
            {
                // A missing key gives empty text, which int.Parse rejects, so a missing value and
                // a malformed value raise the same exception.
                return int.Parse(GetParametroTexto(Clave));
            }
            catch 
			{

                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }

        public static DateTime GetParametroFecha(string Clave)
        {
            try
            {
                return DateTime.Parse(GetParametroTexto(Clave));
            }
            catch 
			{
                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }

        public static bool GetParametroLogico(string Clave)
        {
            try
            {
                return bool.Parse(GetParametroTexto(Clave));
            }
            catch 
			{

                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }
        public static bool GetParametroLogico(string Clave, bool ValorDefault)
        {
            try
            {
                // Same parse as the strict overload, but missing or non-boolean text yields
                // ValorDefault.
                return bool.Parse(GetParametroTexto(Clave));
            }
            catch
            {
                return ValorDefault;
            }
        }

        public static Guid GetParametroGuid(string Clave)
        {
            try
            {
                return Guid.Parse(GetParametroTexto(Clave));
            }
            catch 
			{
                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }

        public static List<Guid> GetParametroGuidList(string Clave)
        {
            try
            {
                List<Guid> resultado = new List<Guid>();

                string data = GetParametroTexto(Clave);

                // Empty text gives an empty list rather than an exception.
                if (!string.IsNullOrEmpty(data))
                {
                    string[] Items = data.Split(new char[] { ';' });

                    foreach (string Item in Items)
                    {
                        // Each item is trimmed, so GUIDs separated by "; " still parse. A trailing
                        // semicolon leaves an empty item that Guid.Parse rejects, which fails the
                        // whole list.
                        resultado.Add(Guid.Parse(Item.Trim()));
                    }
                }

                return resultado;
            }
            catch
            {
                throw new Exception(string.Format("Falta el parametro de configuración {0}", Clave));
            }
        }

       
    }
}
