/*
 * Works out which shift code applies to an employee on a date. It runs the employee shift stored
 * procedure and picks a code from the first row, then lets the day's attendance work code override
 * it.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class welrobex_itime_GetEmployeeShiftRepository : Iisys_itime_GetEmployeeShiftRepository {
        private static volatile Iisys_itime_GetEmployeeShiftRepository instance;

        private welrobex_itime_GetEmployeeShiftRepository() {
        }

        public static Iisys_itime_GetEmployeeShiftRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new welrobex_itime_GetEmployeeShiftRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();


        /// <summary>
        /// The first row gives the first non-blank of daily, history and scheduled codes, falling
        /// back to the employee code. If that row's daily code is blank and its history code is
        /// "A", the result is "A", unless the attendance record carries its own work code.
        /// </summary>
        public string GetShift(int clockNo, DateTime shiftDate)
        {
            string ret = "";

            var employeeShift = this.GetEmployeeShift(clockNo, shiftDate);
        
            if (employeeShift != null && employeeShift.Count > 0) {
                if (!string.IsNullOrWhiteSpace(employeeShift[0].data.Daily_Shift_Code)) {
                    ret = employeeShift[0].data.Daily_Shift_Code;
                }  else if  (!string.IsNullOrWhiteSpace(employeeShift[0].data.History_Shift_Code)) {
                    ret = employeeShift[0].data.History_Shift_Code;
                } else if  (!string.IsNullOrWhiteSpace(employeeShift[0].data.Scheduled_Shift_Code)) {
                    ret = employeeShift[0].data.Scheduled_Shift_Code;
                } else
                    ret = employeeShift[0].data.Employee_Shift_Code;
            }

            // A non-blank work code on the first daily record for the date replaces any code
            // chosen above, and a blank one leaves the choice as it was.
            var attendance = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(clockNo, shiftDate, shiftDate);
            if (attendance != null && attendance.Count > 0) {
                if (!string.IsNullOrWhiteSpace(attendance[0].data.DYR_WKD_Code)) {
                    ret = attendance[0].data.DYR_WKD_Code;
                }
            }

            // The employee shift code fallback may be null, so null becomes an empty string, and
            // the result is also empty when no rows exist.
            return ret ?? "";
        }

        public List<isys_itime_GetEmployeeShift> GetEmployeeShift(int clockNo, DateTime shiftDate)
        {
            // Build the parameter list to be passed to the query method...
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("ClockNo", clockNo));
            parms.Add(new DataParameter("Date", shiftDate));

            // The parameters are the clock number and the date as passed, and Wrap turns the DTO
            // rows into the business objects that GetShift reads.
            List<isys_itime_GetEmployeeShiftDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_itime_GetEmployeeShiftDTO>("welrobex_itime_GetEmployeeShift", parms.ToArray());

            return list.Wrap();
        }
    }
}
