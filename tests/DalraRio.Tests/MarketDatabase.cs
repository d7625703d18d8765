using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// A fresh SQLite database from the shipped schema (MarketEntities.sql), at the file the test
    /// App.config names. The schema runs once per test run into a template file that each test class
    /// copies. Test classes that use it share one collection, so they run one at a time.
    /// </summary>
    public class MarketDatabase
    {
        public const string File = "market.db";
        const string Template = "market.template.db";
        static readonly Lazy<bool> Created = new Lazy<bool>(() =>
        {
            System.IO.File.Delete(Template);
            using (var connection = new SQLiteConnection($"data source={Template}"))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                using (var command = new SQLiteCommand(System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MarketEntities.sql")), connection))
                {
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            return true;
        });

        public MarketDatabase()
        {
            _ = Created.Value;
            SQLiteConnection.ClearAllPools();
            System.IO.File.Copy(Template, File, true);
        }

        /// <summary>
        /// Runs SQL on the test database, for setup the code under test does not do itself.
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection($"data source={File};BinaryGUID=False;Pooling=True"))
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
