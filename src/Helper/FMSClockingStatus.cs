/*
 * Clocking events as three-digit string codes; because they are text, "001" does not equal "1",
 * and ChangeActivity is declared last with the highest code.
 */
using System.Linq;

namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Clocking statuses from FMS
    /// </summary>
    public static class FMSClockingStatus
    {
        public const string ClockIn = "001";
        public const string ClockOut = "004";
        public const string StartBreak = "002";
        public const string EndBreak = "003";
        public const string ChangeActivity = "005";
    }
}
