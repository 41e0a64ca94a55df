/*
 * Turns a name given on the command line into a stored training review type, then prints every
 * stored one. When the database file is missing it is first created from a schema script. The
 * connection string is handed to the library's settings before any entity is built. The listing
 * runs after the save attempt whether or not that attempt threw.
 */
using System;
using System.IO;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Repository;
using Mono.Data.Sqlite;

namespace iTimeExample
{
    /// <summary>
    /// Saves the training review type named on the command line through the library's own checks,
    /// then lists the stored ones. Usage: iTimeExample.exe NAME [DATABASE-FILE]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the program stops with exit code 2 before touching any file.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: iTimeExample.exe NAME [DATABASE-FILE]");
                return 2;
            }
            // Without a second argument the database is itime.db, resolved against the working
            // directory.
            string file = args.Length > 1 ? args[1] : "itime.db";
            string connectionString = "Data Source=" + file;
            if (!File.Exists(file))
                CreateDatabase(connectionString);

            iTimeBusinessLayer.ConnectionSettings.ConnectionSettings.SetConnectionDetails(connectionString);
            int result = 0;
            try
            {
                var reviewType = new TrainingReviewType();
                reviewType.data.TRT_Name = args[0];
                // Validate runs before SaveRecord, so an exception from either lands in the catch
                // below.
                reviewType.Validate();
                reviewType.SaveRecord();
                Console.WriteLine("Saved " + reviewType.data.TRT_Code + ": " + reviewType.data.TRT_Name);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Exit code 1 marks a failed validation or save; the stored list is still printed
                // afterwards.
                result = 1;
            }
            foreach (var stored in TrainingReviewTypeRepository.Instance.GetListTrainingReviewTypeAll())
                Console.WriteLine(stored.data.TRT_Code + "\t" + stored.data.TRT_Name);
            return result;
        }

        /// <summary>Makes the database from the schema shipped beside the library.</summary>
        private static void CreateDatabase(string connectionString)
        {
            // The schema is looked up beside the executable, not in the working directory, and the
            // whole script runs as one command.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "iTime.sql"));
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = schema;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
