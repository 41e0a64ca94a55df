/*
 * Verify codes as strings; badge and password each have a second value for S9223G terminals, and
 * Face is two characters, so whole strings must be compared.
 */
namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Constants for clocking verify types
    /// </summary>
    public static class ZKClockingVerify
    {
        public const string Badge = "4";
        public const string BadgeS9223G = "2";
        public const string Password = "3";
        public const string PasswordS9223G = "0";
        public const string Finger = "1";
        public const string Face = "15";
    }
}
