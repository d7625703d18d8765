using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// A fresh SQLite database from the shipped schema (MarketEntities.sql), at the file the test
    /// App.config names. Test classes that use it share one collection, so they run one at a time.
    /// </summary>
    public class MarketDatabase
    {
        public const string File = "market.db";

        public MarketDatabase()
        {
            SQLiteConnection.ClearAllPools();
            System.IO.File.Delete(File);
            Execute(System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MarketEntities.sql")));
        }

        /// <summary>
        /// Runs SQL on the test database, for setup the code under test does not do itself.
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection($"data source={File};BinaryGUID=False"))
            using (var command = new SQLiteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection { }
}
