/*
 * Declares the data queries behind an attendance grid. They cover per-employee attendance details
 * over a date range, filtered by company, department, sub-department and cost centre. They also
 * cover absence totals, half-pay-sick checks, aggregate and group totals, and counts of anomalies
 * and overtime.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAttgridloadRepository
    {
        List<Attgridload> GetEmployeeAttendenceDetails(DateTime startDate, DateTime finishDate, int WD_WP, string cCmp, string cDep, string cSDep, string cCos, int AllEmployees, string Username, string cboSortField);

        /// <summary>
        /// Returns bool and hands four totals back through ref parameters, so callers must
        /// initialise dblTotalMins, dblTotalDays, lngTotalCodes and chrAbrPeriod before the call;
        /// intShiftCount is -1 when omitted.
        /// </summary>
        bool GetAbsenceTotal(long clockNo, DateTime ShiftDate, string strAbrType, int intRequest, ref double dblTotalMins, ref double dblTotalDays, ref long lngTotalCodes, ref string chrAbrPeriod, int intGridorCode, int intShiftCount = -1);

        bool isHalfPaySick(long clockNo, DateTime ShiftDate);

        List<AttgridRSAUnschedShifts> GetRSAUnscheduledShifts(int ClockNo, DateTime ShiftDate);

        List<ICR_GetAggregates> ICR_GetAggregates(DateTime ShiftDate, string p_CMP, string p_DEP, string p_SDP);

        /// <summary>
        /// Both this member and Group_totals accept a raw SQL string from the caller.
        /// </summary>
        void ExecuteSQL(string sql);

        List<Group_Cover_Totals> Group_totals(string sqlx);
        /// <summary>
        /// p_type is optional and defaults to false in both count members.
        /// </summary>
        int getCountAnomalies(int p_mode, DateTime p_Date, string p_CMP, string p_DEP, string p_SDP, bool p_type = false);
        int getCountOT(DateTime p_Date, string p_CMP, string p_DEP, string p_SDP, bool p_type = false);
        List<AttgridgetData> getData(long p_mode, DateTime ShiftDate, string p_type, string p_Code);
        int HalfPaySickType(long clockNo, DateTime ShiftDate);
    }
}
