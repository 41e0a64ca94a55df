/*
 * Declares the main employee contract: single-employee lookups by clock number or badge form,
 * lists by organisational key, rota, working day or terminal group, updates to rotas, pay select,
 * access profiles and self-service status, and processing calls for rates, access events and
 * linking. Several members return SQL text instead of rows, and some hand results back through out
 * or ref parameters. The interface imposes no order between calls.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace iTimeBusinessLayer.Repository
{
    public interface IEmployeesRepository
    {
        void AssignAllEmployeesOnRotaToMainRota(string rotaCode);
        void ChangeZoneByBadgeId(string badgeId, string zoneCode);
        bool CheckEmployeesBadgeExists(int clockNo, string badgeId); 
        bool CheckEmployeesRawBadgeExists(int clockNo, string rawBadgeId);
        /// <summary>
        /// Returns an int, whereas the other update and assign members here return void.
        /// </summary>
        int DeactivateAllActiveLeftEmployees();
        /// <summary>
        /// This, GetFullFromClockNumber, GetEmployeeFromClockNumber and GetListUpdatedEmployees
        /// each take one clock number and return one Employees; the contract does not say which
        /// fields each fills.
        /// </summary>
        Employees GetEmployeeForAbsenceProcessing(int EMP_Clocknumber);
        Employees GetFullFromClockNumber(int clockNo);
        Color GetAdhocGridCellColor();
        /// <summary>
        /// This and the other ListSQL members return SQL text as a string, not Employees rows, each
        /// built from one key: company, cost centre, department, sub-department, organisation id or
        /// company group id.
        /// </summary>
        string GetCompanyEmployeeListSQL(string companyCode);
        string GetCostCentreEmployeeListSQL(string costCentreCode);
        string GetDepartmentEmployeeListSQL(string departmentCode);
        /// <summary>
        /// Badge lookups come in three string-keyed forms, badge id, second badge id and raw badge
        /// id, each returning one Employees.
        /// </summary>
        Employees GetEmployeeFromBadgeId(string badgeId);
        List<Employees> GetListAllEmployeesForRotaCode(string code, bool multiRotation);
        List<Employees> GetListAllEmployeesForWorkingDayCode(string code);
        /// <summary>
        /// The Adhoc lists filter on three strings, an organisational key plus status and site
        /// code, while the Live lists below take the key alone.
        /// </summary>
        List<Employees> GetListAllLiveAdhocEmployeesByCompanyAndStatusAndSiteCode(string company, string status, string siteCode);
        List<Employees> GetListAllLiveAdhocEmployeesByDepartmentAndStatusAndSiteCode(string department, string status, string siteCode);
        List<Employees> GetListAllLiveAdhocEmployeesBySubDepartmentAndStatusAndSiteCode(string subDepartment, string status, string siteCode);
        /// <summary>
        /// Department and sub-department each have two variants with identical parameter types, so
        /// only the method name chooses between them.
        /// </summary>
        List<Employees> GetListAllLiveEmployeesByCompany(string company);
        List<Employees> GetListAllLiveEmployeesByDepartment(string department);
        List<Employees> GetListAllLiveEmployeesByEmployeeCostCentre(string costCentre);
        List<Employees> GetListAllLiveEmployeesByEmployeeDepartment(string department);
        List<Employees> GetListAllLiveEmployeesByEmployeeSubDepartment(string subDepartment);
        List<Employees> GetListAllLiveEmployeesBySubDepartment(string subDepartment);
        List<Employees> GetListAllTrainersForCompany(string code);
        string GetSubDepartmentEmployeeListSQL(string subdepartmentCode);
        void UpdateEmployeesChangeRotaCode(string oldRotaCode, string newRotaCode);
        void UpdateEmployeesPaySelect(int clockNo, string payselect);
        /// <summary>
        /// Returns nothing directly: the rate arrives through the decimal out parameter and a
        /// one-character contracted value through the char out parameter; sequenceId is nullable,
        /// so callers without one pass null.
        /// </summary>
        void GetEmployeeRateByClockNo(int clockNo, string costCentre, DateTime shiftDate, string shiftCode, string activityCode, int? sequenceId, out decimal rate, out char contracted);
        void DeleteToil(int clockNo, int gridId, string type, int time);
        void UpdateAnnualizedHoursPot(int clockNo, int pot);
        List<EmployeesSearch> GetListEmployeeSearch(string personCode, string forename, string surname, string payrollNo, string employeeNo, string badgeId1, string badgeId2, string type);
        void UpdateEmployeesSSStatusForCompany(string company, bool ssEnabled);
        int GetCompanyEmployeeCountforRota(string rotaCode, string company);
        List<Employees> GetListAllEmployeesWithTerminalGroup();
        List<Employees> GetListAllEmployeesByTerminalGroup(string terminalGroup);
        /// <summary>
        /// The filter kind travels as text in type with its key in value, so a misspelt type is not
        /// caught by the compiler.
        /// </summary>
        List<EmployeesCore> GetListAllCoreEmployeesByType(string type, string value, bool includeLeft);
        string GetOrganisationEmployeeListSQL(int ORGid);
        string GetCompanyGroupEmployeeListSQL(int CGRid);
        List<EmployeeMatch> GetEmployeeMatch(int clockno, int clocknox, string name, bool datechecked, DateTime date, string address, string nino, string sortcode, string account, int limit);
        /// <summary>
        /// Both arguments are plain ints, clocktolink first and linktoclock second, so a swapped
        /// call compiles unchanged.
        /// </summary>
        void LinkEmployees(int clocktolink, int linktoclock);        
        bool EmployeeContraints(int clockno, int matchno);
        void UpdateEmployeesAccessProfile(int clockNo, string accessProfile);
        bool HasAccessControl(int clockNo);
        bool HasAccessControlTraining(int clockNo);
        void UpdateEmployeesChangeAccessProfileCode(string key, string code);
        bool CheckIsEmployee(int clockNo);
        /// <summary>
        /// badgeId is passed by ref, so the caller's variable can come back holding a different
        /// value.
        /// </summary>
        void ProcessEmployeeAccessEvent(string terminalCode, int pin, ref string badgeId, string zone, int reader, int reason, DateTime date, char status);
        Employees GetListUpdatedEmployees(int clockNumber);
        Employees GetEmployeeFromClockNumber(int clockno);
        Employees GetEmployeeFromBadgeId2(string badgeId2);
        Employees GetEmployeeFromRawBadgeId(string badgeId);
        bool CheckIsSupervisor(int clockNo);
        /// <summary>
        /// From here each member is keyed by a clock number; four also take a shift date or date
        /// range, and ClearDayMS returns nothing.
        /// </summary>
        List<isys_itime_GetEmployeeShift> GetEmployeeShift(int clockNo, DateTime shiftDate);
        void ClearDayMS(int clockumber, DateTime shiftdate);
        List<welrobex_itdvx_EmployeeDetails_Get> Get_EmployeeDetails(int clockNo, DateTime shiftDate);
        List<EmployeeDeptSDeptDetails> GetEmp_Dept_SDept_Details(int clockNo);
        List<welrobex_Locker_GetLockEmp> GetLockerEmp(int empClockNumber);
        List<welrobexGetEmp_ABS_ABQ> GetEmp_ABS_ABQ(int empClockNumber, DateTime dateFrom, DateTime DateTo);

    }
}
