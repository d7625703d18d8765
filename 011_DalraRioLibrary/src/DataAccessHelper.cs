using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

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
        /// Ejecuta una consulta y retorna sus filas; Tables[0] existe aunque la consulta no devuelva filas
        /// </summary>
        /// <param name="sql">la consulta</param>
        /// <returns>el DataSet con el resultado</returns>
        public static DataSet ExecuteCommandDataSet(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString()))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, connection))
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
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }

}
