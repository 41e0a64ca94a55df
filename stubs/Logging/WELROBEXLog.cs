// Stand-in for the outside logging library (welrobex.Common.Logging): writes each entry to the file
// named by the "LogFile" appSetting or environment variable, else to System.Diagnostics.Trace.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace welrobex.Common.Logging
{
    public enum VerbosityLevel { Error, Warning, Info, Debug }

    public static class WELROBEXLog
    {
        private static readonly object syncRoot = new object();

        public static void Exception(string message, string caption, Exception ex, VerbosityLevel level = default(VerbosityLevel), string details = null)
        {
            string text = message + (string.IsNullOrEmpty(details) ? "" : " " + details);
            if (ex != null)
                text += Environment.NewLine + ex;
            Write(level, caption, text);
        }

        public static void Error(string message, string caption)
        {
            Write(VerbosityLevel.Error, caption, message);
        }

        public static void Info(string message, string caption)
        {
            Write(VerbosityLevel.Info, caption, message);
        }

        public static void Debug(string message, string caption)
        {
            Write(VerbosityLevel.Debug, caption, message);
        }

        private static void Write(VerbosityLevel level, string caption, string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, caption, message);
            string file = ConfigurationManager.AppSettings["LogFile"] ?? Environment.GetEnvironmentVariable("LogFile");

            if (string.IsNullOrEmpty(file))
            {
                Trace.WriteLine(line);
                return;
            }

            try
            {
                lock (syncRoot)
                    File.AppendAllText(file, line + Environment.NewLine);
            }
            catch (IOException)
            {
                // The log must not break the caller; the entry goes to the trace instead.
                Trace.WriteLine(line);
            }
            catch (UnauthorizedAccessException)
            {
                Trace.WriteLine(line);
            }
        }
    }
}
