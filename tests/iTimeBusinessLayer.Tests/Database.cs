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
            System.IO.File.Copy(Empty.Value, File);
            ConnectionSettings.ConnectionSettings.SetConnectionDetails("Data Source=" + File);
        }

        /// <summary>The schema is made once a run, into a file that each database starts as a copy of.</summary>
        private static readonly Lazy<string> Empty = new Lazy<string>(() =>
        {
            var empty = new Database(Path.Combine(Path.GetTempPath(), "itime-schema-" + Guid.NewGuid().ToString("N") + ".db"));
            empty.Execute(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "iTime.sql")));
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => empty.Dispose();
            return empty.File;
        });

        private Database(string file)
        {
            File = file;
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
