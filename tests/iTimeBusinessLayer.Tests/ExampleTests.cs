/*
 * Runs the example program's Main with the console redirected and checks its printed output. Two
 * runs against the same temporary database file check that a name is saved once and then reported
 * as a duplicate.
 */
using System;
using System.IO;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    public class ExampleTests
    {
        /// <summary>
        /// Console.Out is restored in finally, so a throwing Main cannot leave later output
        /// captured.
        /// </summary>
        private static string Run(params string[] args)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                iTimeExample.Program.Main(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void TheExampleSavesANameOnceAndThenReportsItAsADuplicate()
        {
            // Both runs share this unique file so the second one sees the first one's row; it is
            // deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), "itime-example-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                string first = Run("Annual review", file);
                Assert.Contains("Saved 1: Annual review", first);
                Assert.Contains("1\tAnnual review", first);

                // The second run must report the duplicate and must not list a second row.
                string second = Run("Annual review", file);
                Assert.StartsWith("Value already exists", second);
                Assert.DoesNotContain("2\t", second);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
