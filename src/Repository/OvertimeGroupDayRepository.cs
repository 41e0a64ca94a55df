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
    /// Singleton repository over the Overtime Group Day table. Callers reach it through Instance so
    /// the interface can be swapped for another implementation.
    /// </summary>
    public sealed class OvertimeGroupDayRepository : IOvertimeGroupDayRepository
    {

        /// <summary>
        /// Volatile so that a thread passing the unlocked null check never sees a reference whose
        /// construction has not yet been published.
        /// </summary>
        private static volatile IOvertimeGroupDayRepository instance;
        private static object syncRoot = new Object();
        private OvertimeGroupDayRepository() { }
        public static IOvertimeGroupDayRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second null check inside the lock stops two threads that both passed the
                        // outer check from each creating an instance.
                        if (instance == null)
                        {
                            instance = new OvertimeGroupDayRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                // Replaces the shared instance for every caller, and assigning null makes the next
                // get build a fresh one.
                instance = value;
            }
        }

        /// <summary>
        /// True when a row with this code loads; the lookup goes through the business object rather
        /// than a count query.
        /// </summary>
        public bool CheckOvertimeGroupDayCodeExists(string code)
        {
            return new OvertimeGroupDay(code).HasData();
        }

        /// <summary>
        /// This function checks the Overtime Group Day Name already exists against an OG that is NOT the one we are checking.
        /// </summary>
        /// <param name="code">Group Code of Overtime Group Day to be ignored within check</param>
        /// <param name="name">Name of Overtime Group Day to be chesked against DB</param>
        /// <returns>Returns boolean value determining if the name is unique</returns>
        public bool CheckOvertimeGroupDayNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // Excluding the record's own code lets a record keep its current name on save, while a
            // duplicate on any other record is still reported.
            string sqlWhere = "WHERE OGD_Code <> @code AND OGD_Name = @name";
            // Any nonzero count counts as a clash, so two or more existing duplicates give the
            // same answer as one.
            if (DataLayer.GetDataLayer.GetCount<OvertimeGroupDayDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns a list of all Overtime Group Days.
        /// </summary>
        /// <returns>List of Overtime Group Day objects</returns>
        public List<OvertimeGroupDay> GetListAllOvertimeGroupDay()
        {
            string sqlOrderBy = "ORDER BY OGD_Code ASC";
            var sass = DataLayer.GetDataLayer.GetObjectList<OvertimeGroupDayDTO>(null,null, sqlOrderBy).Wrap();
            return sass;
        }

        /// <summary>
        /// Filters day rules to those linked to at least one of the given companies through
        /// Link_CMP2OGD.
        /// </summary>
        public List<OvertimeGroupDay> GetListAllOvertimeGroupDayForCompaniesList(List<string> companies)
        {
            // When the list is as long as the number of live companies, the filter is skipped and
            // every rule is returned. This compares counts only, so a list of the same length
            // holding other codes also gets the full list.
            if (companies.Count == CompaniesRepository.Instance.CountLiveCompanies())
            {
                return GetListAllOvertimeGroupDay();
            }
            else
            {
                // Company codes are inlined into the SQL text rather than passed as parameters, so
                // their quoting rests on this helper. An empty list gives an IN clause with no
                // values.
                string companyCodesSQL = GeneralHelper.GetSQLStringInListFromList(companies, true);
                string sql = @"SELECT * FROM [Overtime Group Day] WHERE EXISTS (SELECT LC2O_OGD_Code FROM Link_CMP2OGD WHERE LC2O_CMP_Code IN ({0}) AND LC2O_OGD_Code = [Overtime Group Day].OGD_Code) ORDER BY OGD_Code ASC";
                var results = DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeGroupDayDTO>(null, string.Format(sql, companyCodesSQL)).Wrap();
                return results;
            }
        }

        /// <summary>
        /// Finds the day rule recorded on the employee's daily record for that shift date. Returns
        /// null when no daily record or no matching rule exists.
        /// </summary>
        public OvertimeGroupDay GetOvertimeGroupDayForClockNoDate(int ClockNumber, DateTime ShiftDate)
        {
            List<DataParameter> lstParameter = new List<DataParameter>();

            lstParameter.Add(new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("@ShiftDate", ShiftDate, DataParameter.ParamDirection.Input));

            string sql = "SELECT ogd.* FROM [Daily Records] INNER JOIN [OVERTIME GROUP DAY] ogd ON DYR_OGD_Code = OGD_Code " +
                "WHERE DYR_Clock_No = @ClockNo AND DYR_Shift_Date = @ShiftDate";
            var overtimeGroupDaysList = DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeGroupDayDTO>(null, sql, null, lstParameter.ToArray()).Wrap();

            // Only the first row is used if several daily records match.
            if (overtimeGroupDaysList.Count > 0)
                return overtimeGroupDaysList[0];
            else
                return null;
        }

        /// <summary>
        /// This function returns the configured OT contracted value for an employee
        /// </summary>
        /// <param name="ClockNumber">Clock number of employee to be checked</param>
        /// <param name="ShiftDate">Shift date of shift to be checked</param>
        /// <param name="Wkdcode">Shift code of shift to be checked</param>
        /// <returns>OT contracted value in string</returns>
        public string GetOgsContracted(int ClockNumber, DateTime ShiftDate, string Wkdcode)
        {
            // Filled with 8000 spaces so the output parameter is created with room for the
            // procedure's result. The value passed in is never read back.
            string sql = new string(' ', 8000);
            List<DataParameter> lstParameter = new List<DataParameter>();
            lstParameter.Add(new DataParameter("@ClockNumber", ClockNumber, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("@ShiftDate", ShiftDate, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("@Wkdcode", Wkdcode, DataParameter.ParamDirection.Input));
            lstParameter.Add(new DataParameter("Sql", (object)sql, DataParameter.ParamDirection.Output));
            // Returns the first entry of the procedure's returned parameters as text, which
            // assumes that entry is the output value.
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("GetOGDAndWKD_Contracted", lstParameter.ToArray())[0].Value.ToString();
        }
    }
}
