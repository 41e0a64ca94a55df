using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over Overtime_Group_Shift, using the same swappable double-checked
    /// Instance pattern.
    /// </summary>
    public sealed class Overtime_Group_ShiftRepository : IOvertime_Group_ShiftRepository
    {

        /// <summary>
        /// Volatile so the unlocked read in Instance sees a completely constructed repository.
        /// </summary>
        private static volatile IOvertime_Group_ShiftRepository instance;
        private static object syncRoot = new Object();
        private Overtime_Group_ShiftRepository() { }
        public static IOvertime_Group_ShiftRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Overtime_Group_ShiftRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        public bool CheckOvertimeGroupShiftCodeExists(string code)
        {
            return new Overtime_Group_Shift(code).HasData();
        }

        /// <summary>
        /// This function checks the Overtime Group Shift Name already exists against an OG that is NOT the one we are checking.
        /// </summary>
        /// <param name="code">Group Code of Overtime Group Shift to be ignored within check</param>
        /// <param name="name">Name of Overtime Group Shift to be chesked against DB</param>
        /// <returns>Returns boolean value determining if the name is unique</returns>
        public bool CheckOvertimeGroupDayNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // The current record's code is excluded so it does not clash with itself. Any other
            // row with the same name makes the result true.
            string sqlWhere = "WHERE OGS_Code <> @code AND OGS_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<Overtime_Group_ShiftDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns a list of all Overtime Group Shifts the current User has access to.
        /// </summary>
        /// <returns>List of Overtime Group Shift objects</returns>
        public List<Overtime_Group_Shift> GetListAllOvertime_Group_ShiftForUser()
        {
            // The user name is read at call time, so the result depends on whoever the settings
            // helper reports as the current user.
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            // Only shift rules linked through Link_CMP2OGS to one of the user's companies are
            // returned, ordered by name.
            string sqlOrderBy = @"SELECT * FROM Overtime_Group_Shift
                WHERE EXISTS (SELECT LC2O_OGS_Code FROM Link_CMP2OGS INNER JOIN dbo.isys_UserCompanies(@userName) CMP ON CMP.CMP_Code = Link_CMP2OGS.LC2O_CMP_Code
                WHERE LC2O_OGS_Code = Overtime_Group_Shift.OGS_Code) ORDER BY OGS_Name ASC";
            var results = DataLayer.GetDataLayer.GetObjectListFromSQL<Overtime_Group_ShiftDTO>(null, sqlOrderBy, null, parameters.ToArray()).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns a list of all Overtime Group Shifts.
        /// </summary>
        /// <returns>List of Overtime Group Shift objects</returns>
        public List<Overtime_Group_Shift> GetListAllOvertime_Group_Shift()
        {
            string sqlOrderBy = "ORDER BY OGS_Code ASC";
            var results = DataLayer.GetDataLayer.GetObjectList<Overtime_Group_ShiftDTO>(null, null, sqlOrderBy).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns the Overtime Group Shift Configuration for an employee BY CLOCKNO AND SHIFTDATE AND SHIFTCODE
        /// </summary>
        /// <param name="ClockNumber">Clock number of employee to be queried</param>
        /// <param name="ShiftDate">Shift Date to be queried</param>
        /// <param name="ShiftCode">Shift Code to be queried</param>
        /// <returns>Overtime_Group_Shift object pertaining to the configuration for an employee for the given shift</returns>
        public Overtime_Group_Shift GetOvertime_Group_Shift_For_ClockNo_Date_Shift(int ClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            // Looks up the rule stored on the shift record for this clock number, date and shift
            // code. A clock number alone is not enough, because one day can hold several shifts.
            List<DataParameter> lstParameter = new List<DataParameter>();

            lstParameter.Add(new DataParameter("@ClockNumber", ClockNumber, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("@ShiftDate", ShiftDate, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("@ShiftCode", ShiftCode, DataParameter.ParamDirection.Input));

            // SELECT * brings shift record columns in with the rule's columns. Only the fields the
            // DTO maps are used.
            string sql = "SELECT * FROM [Overtime_Group_Shift] " +
                "INNER JOIN [Shift_Records] on SHR_OGS_Code = OGS_Code " +
                "WHERE SHR_Clock_No = @ClockNumber AND SHR_Shift_Date = @ShiftDate AND SHR_WKD_Code = @ShiftCode";
            var overtimeGroupShiftsList = DataLayer.GetDataLayer.GetObjectListFromSQL<Overtime_Group_ShiftDTO>(null, sql, null, lstParameter.ToArray()).Wrap();

            // Returns null when no shift record matches, and the first row if several do.
            if (overtimeGroupShiftsList.Count > 0)
                return overtimeGroupShiftsList[0];
            else
                return null;
        }
    }
}
