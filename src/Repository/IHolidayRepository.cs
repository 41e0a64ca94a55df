/*
 * Declares holiday cover checks by company, clock number and date, a per-day-of-week cover figure,
 * and holiday data by type and code.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IHolidayRepository 
    {
        bool HolidayCover(string company, int clockNo, DateTime shiftDate);
        /// <summary>
        /// Returns a bool and also fills cover, booked and allow through out parameters, so callers
        /// must supply variables for all three.
        /// </summary>
        bool GetHolidayGroup(string company, DateTime shiftDate, int groupId, string level, string code, out int cover, out int booked, out bool allow);
        List<EmployeesShiftAbsentee> GetHolidayDataMS(DateTime shiftDate, string type, string code);
        int GetCoverDayOfWeek(string company, DateTime shiftDate);
    }
}
