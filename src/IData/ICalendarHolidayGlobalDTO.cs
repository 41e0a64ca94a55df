/*
 * Describes one global calendar holiday entry keyed by CALH_ID and linked by an int HLT code. The
 * required date and two non-nullable char fields pair with an optional start time, end time and
 * minutes.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICalendarHolidayGlobalDTO
    {
        DateTime CALH_AbrDate { get; set; }

        DateTime? CALH_AbrEndtime { get; set; }

        char CALH_AbrFlag { get; set; }

        /// <summary>
        /// Nullable minutes beside nullable start and end times, so a row may carry any mix of
        /// these three.
        /// </summary>
        int? CALH_AbrMinutes { get; set; }

        char CALH_AbrPeriod { get; set; }

        DateTime? CALH_AbrStartTime { get; set; }

        string CALH_Description { get; set; }

        int CALH_HLT_Code { get; set; }

        int CALH_ID { get; set; }
    }
}
