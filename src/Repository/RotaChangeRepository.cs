/*
 * Reads, counts and deletes pending rota changes, and clears one employee's rota day.
 * GetListRotaChangesPending builds SQL text and parameters in step, adding the date clause and the
 * user-permission clause only when they apply. ResetRotaDay gathers employee details for its
 * message, then checks clocking and absence records against the SHIFT_CHANGE admin setting. Only
 * when neither check fails does it delete the day's shift records and daily scheduled shift. All
 * instances are shared singletons reached through Instance, and this class calls the singletons of
 * other repositories in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository.SelfService.Rotas;

using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class RotaChangeRepository : IRotaChangeRepository
    {
        private static volatile IRotaChangeRepository instance;

        private RotaChangeRepository() { }

        public static IRotaChangeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new RotaChangeRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// Returns distinct employees with rota changes in the given processed state, optionally
        /// limited to one start date, and limited to employees the current user may see unless that
        /// user covers all employees.
        /// </summary>
        public List<RotaChangeEmployee> GetListRotaChangesPending(DateTime? startDate, int processed)
        {
            Users _user = new Users(iTimeSettingsHelper.GetiTimeUserName());

            List<DataParameter> parms = new List<DataParameter>();

            // The startDate parameter is added only when a date is given, and the matching clause
            // at the next check uses it; the time part is dropped so only the day is compared.
            if (startDate.HasValue)
                parms.Add(new DataParameter("startDate", startDate.Value.Date));

            // The username parameter is always supplied, even when the permission clause below is
            // not added.
            parms.Add(new DataParameter("processed", processed));
            parms.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // DO THE QUERY
            string query = "SELECT DISTINCT RC.EMP_Clocknumber, EMP_Forename, EMP_Surname, ROT_Code, StartDate, RCS_AutoAdjust, RCS_RaiseAnomaly " +
                "FROM [Rota Change] RC LEFT JOIN Employees EMP ON EMP.EMP_ClockNumber = RC.EMP_Clocknumber " +
                "LEFT JOIN [User Permissions] ON EMP_CMP_Code = USP_Code OR EMP_DEP_Code = USP_Code OR " +
                "EMP_CC_Code = USP_Code OR EMP_SUB_DEP_Code = USP_Code OR cast(EMP.EMP_ClockNumber as varchar(10)) = USP_Code " +
                "WHERE RC_Processed = @processed ";

            if (startDate.HasValue)
                query += "AND StartDate = @startDate ";

            // The user filter applies only when the current user record has data and is not marked
            // for all employees. The join to User Permissions can match one employee through
            // several codes, and DISTINCT removes the repeated rows that gives.
            if (_user.HasData() && !_user.AllEmployees)
                query += "AND USP_Name = @username ";
            // END OF QUERY STUFF
            return DataLayer.GetDataLayer.GetObjectListFromSQL<RotaChangeEmployeeDTO>(null, query, null, parms.ToArray()).Wrap();
        }

        /// <summary>
        /// Removes every rota change row for the clock number on that day, and the time part of
        /// startDate is dropped first.
        /// </summary>
        public void DeleteForClockNoAndStartDate(int clockNo, DateTime startDate)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("clockNo", clockNo));
            parms.Add(new DataParameter("startDate", startDate.Date));

            string query = "DELETE FROM [Rota Change] WHERE EMP_ClockNumber = @clockNo AND StartDate = @startDate";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parms.ToArray());
        }

        /// <summary>
        /// Returns true when the employee has no rota change for the date and false when one or
        /// more exist. Unlike the delete, startDate is passed with its time part, so that time must
        /// match the stored value.
        /// </summary>
        public bool GetEmployeeRotaChangeCountForDate(int clockNo, DateTime startDate)
        {
            bool ret = false;

            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("clockNo", clockNo));
            parms.Add(new DataParameter("startDate", startDate));

            string strWhere = "WHERE EMP_ClockNumber = @clockNo AND StartDate = @startDate";

            int count = DataLayer.GetDataLayer.GetCount<RotaChangeDTO>(null, strWhere, null, parms.ToArray());

            if (count == 0)
                ret = true;
            else
                ret = false;

            return ret;
        }

        /// <summary>
        /// Returns true when the reset was refused, with message explaining why, and false after
        /// the deletes ran. A day with no clock-on times and no absences is always cleared.
        /// </summary>
        public bool ResetRotaDay(int clockNo, DateTime ShiftDate, out string message)
        {
            message = "";
            bool blnErrors = false;

            Employees emp = new Employees();
            emp = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(clockNo);

            // A missing badge id becomes a single space, so the header reads like "Forename
            // Surname( ClockNo=123)", followed by the shift date as dd/MM/yyyy on its own line.
            string strExtraInfo = emp.data.EMP_Badge_Id == null ? " " : emp.data.EMP_Badge_Id;
            string strPreMessage = emp.data.EMP_Forename.Trim() + " " + emp.data.EMP_Surname.Trim()
                    + "(" + strExtraInfo + " ClockNo=" + emp.data.EMP_ClockNumber.ToString() + ")";
            strPreMessage += Environment.NewLine;
            strPreMessage = strPreMessage + ShiftDate.ToString("dd/MM/yyyy") + Environment.NewLine;
            string strCompany = emp.data.EMP_CMP_Code.ToString().Trim();

            var lstEmployeeShifts = EmployeeShiftsRepository.Instance
                .ForClockNumberBetweenDates(emp.data.EMP_ClockNumber, ShiftDate, ShiftDate);

            if (lstEmployeeShifts != null && lstEmployeeShifts.Count > 0) {
                foreach (EmployeeShifts empShift in lstEmployeeShifts) {
                    string strAssignmentType = empShift.data.Day_Assignment_Type.ToString();
                }
            }

            //look for daily records
            if (!blnErrors)
            {
                // Each of these three flags starts false. The first two become true when no
                // records are found, so deletion below happens only when records exist.
                bool blnPreExistingDailyRecordsForShiftDate = false;
                bool blnPreExistingClockings = false;
                bool blnPreExistingAbsence = false;

                List<DailyRecords> drList = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(clockNo, ShiftDate, ShiftDate);
                if (drList.Count == 0)
                    blnPreExistingDailyRecordsForShiftDate = true;

                List<Shift_Records> shrList = Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, ShiftDate, ShiftDate);
                if (shrList.Count == 0)
                    blnPreExistingClockings = true;

                // Clocking rows are looked at only when shift records exist, and only rows with a
                // start time count.
                if (!blnPreExistingClockings)
                {
                    List<DataParameter> parms = new List<DataParameter>();
                    parms.Add(new DataParameter("From_Shift_Date", ShiftDate));
                    parms.Add(new DataParameter("To_Shift_Date", ShiftDate));
                    parms.Add(new DataParameter("ClockNo", clockNo));

                    List<Shift_Records> records = DataLayer.GetDataLayer.GetObjectList<Shift_RecordsDTO>(null, null,
                        "WHERE (SHR_Clock_No = @ClockNo AND SHR_Shift_Date BETWEEN @From_Shift_Date AND @To_Shift_Date) " +
                        "AND SHR_Start_Time Is Not Null", null, parms.ToArray()).Wrap();

                    if (records.Count > 0)
                        blnPreExistingAbsence = true;

                        // A start time blocks the reset unless the SHIFT_CHANGE admin setting is
                        // enabled; with the setting on, the reset goes ahead.
                        if (blnPreExistingAbsence && !AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.SHIFT_CHANGE))
                        {
                            message = strPreMessage + "Cannot update shift, clocking records already exist.";
                            blnErrors = true;
                        }
                    
                }

                if (!blnErrors)
                {

                    // Absence records for the day block the reset in the same way, again unless
                    // SHIFT_CHANGE is enabled.
                    List<AbsenteeRecords> arList = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRange(clockNo, ShiftDate, ShiftDate);
                    if (arList.Count > 0)
                    { 
                        blnPreExistingAbsence = true;

                        if (blnPreExistingAbsence && !AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.SHIFT_CHANGE)) {
                            message = strPreMessage + " Cannot update shift, absence records already exist.";
                            blnErrors = true;
                        }
                    }

                }

                // Deletion runs only when neither check failed. Shift records are removed when
                // some were found, and the daily scheduled shift when daily records were found.
                if (!blnErrors)
                {
                    if (!blnPreExistingClockings)
                        Shift_RecordsRepository.Instance.DeleteForClockNoAndShiftDate(clockNo, ShiftDate);

                    if (!blnPreExistingDailyRecordsForShiftDate)
                        DailyRecordsRepository.Instance.DeleteDailyScheduledShift(clockNo, ShiftDate);
                }
            }

            return blnErrors;
        }
    }
}
