using System;
using System.IO;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace iTimeBusinessLayer.Tests
{
    /// <summary>
    /// A fresh SQLite database made from the shipped schema, set as the library's connection.
    /// Tests that use it run one at a time (the connection is process-wide).
    /// </summary>
    public sealed class Database : IDisposable
    {
        public string File { get; }

        public Database()
        {
            File = Path.Combine(Path.GetTempPath(), "itime-test-" + Guid.NewGuid().ToString("N") + ".db");
            string schema = System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "iTime.sql"));
            Execute(schema);
            ConnectionSettings.ConnectionSettings.SetConnectionDetails("Data Source=" + File);
        }

        public void Execute(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + File))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }
}
