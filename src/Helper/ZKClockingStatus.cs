/*
 * Clocking event codes as single-digit strings from "0" to "4", unlike the three-digit FMS codes.
 */
namespace iTimeBusinessLayer.Helper
{
    public static class ZKClockingStatus
    {
        public const string ClockIn = "0";
        public const string ClockOut = "1";
        public const string StartBreak = "2";
        public const string EndBreak = "3";
        public const string WorkCode = "4";
    }
}
