/*
 * Writes and reads employee schedules for terminals through stored procedures and handles employee
 * biometric data. The insert reads an output error parameter and throws when it holds text. One
 * read overload returns schedules only. The other asks the same procedure for biometric rows, then
 * splits them into one schedule per employee and a flat list of fingerprint templates. The two
 * private helpers do that split, and SaveEmployeeBiometricData saves such templates one record at
 * a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TerminalEmployeesRepository : ITerminalEmployeesRepository {
        private static volatile ITerminalEmployeesRepository instance;

        private TerminalEmployeesRepository() {
        }

        public static ITerminalEmployeesRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new TerminalEmployeesRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();


        public void welrobex_itime_fms_InsertTerminalEmployeeSchedules(string terminalCode, int? clockNo, int? personType)
        {
            string error = "";

            // The empty string is passed as the initial value of the @Error output parameter. Its
            // value after the call is read back and converted to a string.
            error = Convert.ToString(DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_itime_fms_InsertTerminalEmployeeSchedules", 
                new DataParameter("@TER_Code", terminalCode), 
                new DataParameter("@ClockNo", clockNo), 
                new DataParameter("@PersonType", personType), 
                new DataParameter("@Error", error, DataParameter.ParamDirection.Output)).FirstOrDefault(p => p.Name == "@Error").Value);

            // Any non-empty error text from the procedure becomes an ApplicationException that
            // carries that text.
            if (error != string.Empty)
                throw new System.ApplicationException("Error calling stored procedure welrobex_itime_fms_InsertTerminalEmployeeSchedules.  Error: " + error);
        }

        public List<TerminalEmployees> welrobex_itime_fms_GetTerminalEmployeeSchedules(string terminalCode)
        {
            // GetBioData set to false asks the procedure for schedule rows only.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<TerminalEmployeesDTO>("welrobex_itime_fms_GetTerminalEmployeeSchedules",
                new DataParameter("@TER_Code", terminalCode), new DataParameter("GetBioData", false)).Wrap();
        }

        /// <summary>
        /// Builds one TerminalEmployees entry for each run of rows that share a clock number. It
        /// fills biometrics with every non-empty template of those employees, and biometrics is
        /// never null on return.
        /// </summary>
        public List<TerminalEmployees> welrobex_itime_fms_GetTerminalEmployeeSchedules(string terminalCode, out List<EmployeeBioData> biometrics)
        {
            // Gets the employee schedule information, plus the biometrics for the employee
            List<TerminalEmployeesBio> bioEmployees = DataLayer.GetDataLayer.GetListUsingStoredProcedure<TerminalEmployeesBioDTO>("welrobex_itime_fms_GetTerminalEmployeeSchedules",
                new DataParameter("@TER_Code", terminalCode), new DataParameter("GetBioData", true)).Wrap();
            
            // Set up the standard collection for employees, plus the bio collection and temp employee and temp bio objects (for performance)
            List<TerminalEmployees> teList = new List<TerminalEmployees>();
            biometrics = new List<EmployeeBioData>();
            TerminalEmployeesDTO empDto = null;
            List<EmployeeBioData> empBioList = null;

            if (bioEmployees != null && bioEmployees.Count > 0)
            {
                // The skip below assumes that all rows for one clock number arrive together, while
                // the biometric lookup gathers rows with that number from anywhere in the list.
                for (int i = 0; i < bioEmployees.Count; i++)
                {
                    TerminalEmployeesBio employee = bioEmployees[i];

                    // Take the employee schedule data from the bio collection and create a separate item for it
                    empDto = GetBasicEmployeeData(employee);
                    teList.Add(new TerminalEmployees(empDto));

                    // Create bio data
                    empBioList = GetBioData(bioEmployees.Select(x => x.data).Where(x => x.TES_ClockNo == employee.data.TES_ClockNo).ToList());
                    // If bio data was generated, add to main bio list; then skip the rows in the main data collection
                    // (This keeps performance good!)
                    if (empBioList != null && empBioList.Count > 0)
                    {
                        biometrics.AddRange(empBioList);
                    }
                    // Skips the other rows of this employee; with 3 rows i moves on by 2,
                    // then the loop adds 1. Rows with no template are counted too.
                    i += bioEmployees.Count(x => x.data.TES_ClockNo == employee.data.TES_ClockNo) - 1;
                }
            }

            return teList;
        }

        public void SaveEmployeeBiometricData(List<EmployeeBioData> employeeBioData)
        {
            if (employeeBioData != null && employeeBioData.Count > 0)
            {
                // Each item saves itself; an empty or null list does nothing.
                foreach (EmployeeBioData bioData in employeeBioData)
                {
                    bioData.SaveRecord();
                }
            }
        }

        private TerminalEmployeesDTO GetBasicEmployeeData(TerminalEmployeesBio employee)
        {
            // Copies only the schedule columns, so the biometric columns of the row do not reach
            // the TerminalEmployees entry.
            return new TerminalEmployeesDTO()
            {
                TES_ClockNo = employee.data.TES_ClockNo,
                TES_Badge_Id = employee.data.TES_Badge_Id,
                TES_Badge_Id2 = employee.data.TES_Badge_Id2,
                TES_Is_Sup = employee.data.TES_Is_Sup,
                TES_Is_Disabled = employee.data.TES_Is_Disabled,
                TES_Schedules = employee.data.TES_Schedules,
                TES_AccessGroups = employee.data.TES_AccessGroups,
                TES_JoinDate = employee.data.TES_JoinDate,
                TES_LeaveDate = employee.data.TES_LeaveDate,
            };
        }

        private List<EmployeeBioData> GetBioData(List<TerminalEmployeesBioDTO> employees)
        {
            EmployeeBioDataDTO bioDto = null;
            List<EmployeeBioData> eBDList = new List<EmployeeBioData>();
            if (employees != null && employees.Count > 0)
            {
                foreach (TerminalEmployeesBioDTO emp in employees)
                {
                    // Rows with a null or empty template are skipped, so an employee with no
                    // enrolled fingers gives an empty list.
                    if (emp != null && !string.IsNullOrEmpty(emp.EMB_Template))
                    {
                        bioDto = new EmployeeBioDataDTO()
                        {
                            EMB_ClockNumber = emp.TES_ClockNo,
                            EMB_Template = emp.EMB_Template,
                            EMB_Finger = emp.EMB_Finger,
                            EMB_EnrolledBy = emp.EMB_EnrolledBy,
                            EMB_IsEmergencyFinger = emp.EMB_IsEmergencyFinger
                        };

                        eBDList.Add(new EmployeeBioData(bioDto));
                    }
                }
            }
            return eBDList;
        }
    }
}
