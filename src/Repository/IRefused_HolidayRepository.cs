/*
 * Declares refusal writes from either an AbsenteeRequest or an AbsenteeRecords object. It also
 * declares a direct insert and a read, both keyed by clock number and shift date.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IRefused_HolidayRepository
    {
        /// <summary>
        /// setBySystem is passed as an int, not a bool.
        /// </summary>
        void WriteRefusalRecordFromABQ(AbsenteeRequest rec, int setBySystem);
        void WriteRefusalRecordFromABR(AbsenteeRecords rec, int setBySystem);

        void InsertRefusedHoliday(int clockNo, DateTime shiftDate, int code, int type);
        List<DayViewRefused_Holiday> GetRefusedHoliday(int clockNo, DateTime shiftDate);
    }
}
