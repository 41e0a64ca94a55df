/*
 * Working day lookups by code, shift, company, or employee and date. It also covers contracted
 * time totals, code and name checks, and a duplicate that returns a string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingDaysRepository
    {
        bool CheckWorkingDaysCodeExists(string code);
        bool CheckWorkingDaysNameExists(string code, string name);
        string DuplicateWorkingDaysWithChildren(string code, string newCode, string newName);
        WorkingDays GetFromCodeWithinCompany(string companyCode, string wkdCode);
        List<WorkingDays> GetListAllWorkingDays();
        List<WorkingDays> GetListAllWorkingDaysNonContracted();
        /// <summary>
        /// Returns contracted time as a double for one clock number over a from/to date range. The
        /// flexi variant below has the same signature.
        /// </summary>
        double GetWorkingDayContractedTime(int ClockNumber, System.DateTime DateFrom, System.DateTime DateTo);
        WorkingDays GetWorkingDaysForShift(string ShiftCode);
        WorkingDays GetWorkingDaysForDaily(string ShiftCode);
        WorkingDays GetWorkingDayByCode(string WKD_Code);
        List<WorkingDays> GetListAllWorkingDaysForCompany(string companyCode);
        double GetWorkingDayContractedTimeforFlexiTimeCalc(int ClockNumber, System.DateTime DateFrom, System.DateTime DateTo);
        /// <summary>
        /// Returns contracted hours as a string, not as a number.
        /// </summary>
        string GetContractedHoursByShift(string Shiftcode);
        WorkingDays GetWorkingDaysForWeeklyOT(System.DateTime ShiftDate, int ClockNumber);
    }
}
