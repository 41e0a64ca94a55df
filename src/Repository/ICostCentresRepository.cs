/*
 * Declares the CostCentres contract: existence checks, single lookups by code or terminal code,
 * many list queries filtered by company, job, working plan day, permissions or activity, and
 * several members that return strings. Most queries take a cost centre or company code. The
 * activity and overtime lookups also take a clock number, a shift date and a shift code.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICostCentresRepository
    {
        bool CheckCostCentresCodeExists(string code);
        bool CheckCostCentresNameExists(string code, string name);
        bool CheckCostCentresTerminalExists(string code, string terminalCode);
        bool CheckCostCentresTimeSheetExists(string code, string value);
        /// <summary>
        /// Takes the source code plus the new code and name, and returns a string.
        /// </summary>
        string DuplicateCostCentresWithChildren(string code, string newCode, string newName);

        CostCentres GetCostCentreForCode(string code);
        CostCentres GetCostCentreForTerminalCode(string code);

        string GetCostcentreListSQL();

        /// <summary>
        /// Returns a string for one clock number over fromDate to toDate, narrowed by company and
        /// shift code.
        /// </summary>
        string GetDefaultCostCentre(int clockNo, DateTime fromDate, DateTime toDate, string cmpCode, string shiftCode);
        List<CostCentres> GetListAllActiveCostCentres();
        List<CostCentres> GetListAllActiveCostCentresForCompaniesList(List<string> companies);
        List<CostCentres> GetListAllCostCentres();
        List<CostCentres> GetListCostCentresForCompany(string code);
        List<CostCentres> GetListCostCentresForJobId(int id);
        List<CostCentres> GetListCostCentresForWorkingPlanDay(string code);
        List<CostCentres> GetListPermissionCostCentres();

        /// <summary>
        /// Combines an int mode, company and cost centre codes, a clock number and an employee id
        /// in one call.
        /// </summary>
        List<CostCentres> GetMultiTimesheetLinking(int mode, string companycode, string costcentrecode, int clockno, int empID);

        bool CheckCostCentreIsTimesheet(string code);

        /// <summary>
        /// The simultaneous flag is passed together with the clock number, shift date and shift
        /// code.
        /// </summary>
        List<CostCentres> GetListActivityEmployeeCostCentresForClockNoAndShiftDateAndShiftCode(int clockNo,
            DateTime shiftDate, string shiftCode, bool simultaneous);
        List<CostCentres> GetListAllActivePermissionCostCentresForCompany(string code);
        List<CostCentres> GetListAllCostCentresForAllCompanies();
        List<CostCentres> GetOvertimeCostCentre(int clocknumber, DateTime shiftdate, string shiftcode, string activitytablename);
    }
}
