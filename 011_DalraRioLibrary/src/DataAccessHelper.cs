using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace DalraRio.Library

{
    /// <summary>
    /// Ejecuta sentencias SQL sobre la base de datos del modelo (la cadena de conexión MarketEntities del App.config)
    /// </summary>
    public static class DataAccessHelper
    {
        /// <summary>
        /// Obtiene la cadena de conexión del proveedor, tomada de la cadena de Entity Framework MarketEntities
        /// </summary>
        private static string GetConnectionString()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConfigurationManager.ConnectionStrings["MarketEntities"].ConnectionString;
            return builder["provider connection string"].ToString();
        }

        /// <summary>
        /// Pasa a SQLite las formas de SQL Server de las sentencias dadas: TOP n, INSERT y DELETE sin INTO ni FROM,
        /// (NoLock) y CONVERT(char(n), fecha, 112)
        /// </summary>
        /// <param name="sql">la sentencia de SQL Server</param>
        /// <returns>la sentencia para SQLite</returns>
        private static string ToSQLite(string sql)
        {
            sql = Regex.Replace(sql, @"\s*\(NoLock\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CONVERT\(char\((\d+)\),\s*([^,]+?),\s*112\)", "substr(strftime('%Y%m%d', $2), 1, $1)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^(\s*)INSERT(?!\s+INTO\b)\s+", "$1INSERT INTO ", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^(\s*)DELETE(?!\s+FROM\b)\s+", "$1DELETE FROM ", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).TrimEnd(' ', ';', '\r', '\n', '\t') + " LIMIT " + top.Groups[1].Value;
            }
            return sql;
        }

        /// <summary>
        /// Ejecuta una consulta y retorna sus filas; Tables[0] existe aunque la consulta no devuelva filas
        /// </summary>
        /// <param name="sql">la consulta</param>
        /// <returns>el DataSet con el resultado</returns>
        public static DataSet ExecuteCommandDataSet(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString()))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(ToSQLite(sql), connection))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                if (ds.Tables.Count == 0)
                {
                    ds.Tables.Add(new DataTable());
                }
                return ds;
            }
        }

        /// <summary>
        /// Ejecuta una sentencia y retorna la cantidad de filas afectadas
        /// </summary>
        /// <param name="sql">la sentencia</param>
        /// <returns>las filas afectadas</returns>
        public static int ExecuteCommand(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString()))
            using (SQLiteCommand command = new SQLiteCommand(ToSQLite(sql), connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }

}
