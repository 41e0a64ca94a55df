/*
 * Contract that sets a paid sick half-day for one clock number, company and date, and lists
 * AbsenteeStatus rows for a date and clock number.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
     public interface IAbsenteeStatusRepository
    {
        void SetPaidSickHalfday(int clockNo, string company, DateTime shiftDate);
        List<iTimeBusinessLayer.Business.AbsenteeStatus> GetAbsenteeStatus(DateTime p_Date, int p_clockno);
     
    }
}
