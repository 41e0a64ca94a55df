/*
 * Holds one CalendarHolidayGlobal row: a description, an int HLT code, a date with period and flag
 * characters, and an optional start time, end time and minute count.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("CalendarHolidayGlobal", null, null)]
    [Entity(typeof(CalendarHolidayGlobal))]
    public class CalendarHolidayGlobalDTO : BaseObject<CalendarHolidayGlobalDTO>, iTimeBusinessLayer.IData.ICalendarHolidayGlobalDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("CALH_ID", false, false, null, null)]
        public int CALH_ID { get; set; }
        [DataMapping("CALH_Description", true, false, null, null)]
        public string CALH_Description { get; set; }
        [DataMapping("CALH_HLT_Code", true, false, null, null)]
        public int CALH_HLT_Code { get; set; }
        [DataMapping("CALH_AbrDate", true, false, null, null)]
        public DateTime CALH_AbrDate { get; set; }
        [DataMapping("CALH_AbrPeriod", true, false, null, null)]
        public char CALH_AbrPeriod { get; set; }
        [DataMapping("CALH_AbrFlag", true, false, null, null)]
        public char CALH_AbrFlag { get; set; }
        [DataMapping("CALH_AbrStartTime", true, false, null, null)]
        public DateTime? CALH_AbrStartTime { get; set; }
        [DataMapping("CALH_AbrEndtime", true, false, null, null)]
        public DateTime? CALH_AbrEndtime { get; set; }
        [DataMapping("CALH_AbrMinutes", true, false, null, null)]
        public int? CALH_AbrMinutes { get; set; }
        /// <summary>
        /// Only the three nullable fields get values here: start and end are both 1900-01-01
        /// 00:00:00 and minutes is 0, so a new row has a zero-length window instead of nulls.
        /// CALH_AbrDate stays DateTime.MinValue, CALH_HLT_Code stays 0 and the two char fields stay
        /// '\0' until set.
        /// </summary>
        public CalendarHolidayGlobalDTO()
        {
            this.CALH_AbrStartTime = new DateTime(1900, 1, 1, 0, 0, 0);
            this.CALH_AbrEndtime = new DateTime(1900, 1, 1, 0, 0, 0);
            this.CALH_AbrMinutes = 0;
        }   
    }
}
