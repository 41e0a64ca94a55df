/*
 * Declares three calculations that return BaseYearValues for a clock number and dates, two of
 * which also take a year name, plus a member that returns end-of-year text for a clock number.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IBaseYearValuesRepository
    {
        BaseYearValues Calculate(int clockNumber, DateTime joinDate, DateTime startDate, string yearName);

        BaseYearValues CalculateEx(int clockNumber, DateTime joinDate, DateTime shiftDate, string yearName);

        BaseYearValues CalculateFixedYearEx(int clockNumber, DateTime shiftDate);

        string GetEndOfYearText(int clockNumber);
    }
}
