using System.Configuration;

namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Process-wide settings: the logged-on user, set by the calling program at logon, and the
    /// System Manager version, read from the application's settings.
    /// </summary>
    public static class iTimeSettingsHelper
    {
        private static string iTimeUserName = "";

        // True while the user is logged on in support mode (see UsersRepository.ValidateLogon).
        private static bool iTimeSupportMode;

        /// <summary>
        /// The application's version, which the database version must match
        /// (DBXConfigRepository.ValidateSystemManagerDBVersion). Read from the appSettings keys of
        /// the same names; 0 when a key is missing or not a number.
        /// </summary>
        public static int SystemManagerVersionMajor { get; set; } = ReadInt("SystemManagerVersionMajor");
        public static int SystemManagerVersionMinor { get; set; } = ReadInt("SystemManagerVersionMinor");
        public static int SystemManagerVersionRevision { get; set; } = ReadInt("SystemManagerVersionRevision");

        public static string GetiTimeUserName()
        {
            return iTimeUserName;
        }

        public static void SetiTimeUserName(string userName)
        {
            iTimeUserName = userName ?? "";
        }

        public static void SetiTimeSupportMode(bool supportMode)
        {
            iTimeSupportMode = supportMode;
        }

        private static int ReadInt(string key)
        {
            int value;
            return int.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : 0;
        }
    }
}
