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
    /// Singleton repository over the Overtime Group Week table. Instance can be replaced through
    /// the setter, for example with a test double.
    /// </summary>
    public sealed class OvertimeGroupWeekRepository : IOvertimeGroupWeekRepository
    {

        /// <summary>
        /// Volatile pairs with the double-checked lock in Instance so other threads see a fully
        /// built object.
        /// </summary>
        private static volatile IOvertimeGroupWeekRepository instance;
        private static object syncRoot = new Object();
        private OvertimeGroupWeekRepository() { }
        public static IOvertimeGroupWeekRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new OvertimeGroupWeekRepository();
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

        /// <summary>
        /// This function checks the Overtime Group Week Name already exists against an OG that is NOT the one we are checking.
        /// </summary>
        public bool CheckOvertimeGroupWeekNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // The record identified by @code is left out, so renaming it to its own current name
            // is not treated as a clash.
            string sqlWhere = "WHERE OGW_Code <> @code AND OGW_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<OvertimeGroupWeekDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckOvertimeGroupWeekCodeExists(string code)
        {
            return new OvertimeGroupWeek(code).HasData();
        }

        /// <summary>
        /// This function returns a list of all Overtime Group Weeks the user has access to.
        /// </summary>
        /// <returns>List of OvertimeGroupWeek objects for the current User</returns>
        public List<OvertimeGroupWeek> GetListAllOvertimeGroupWeekForUser()
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            // Returns only week rules linked to a company that isys_UserCompanies grants to the
            // current iTime user. A rule with no company link is never returned.
            string sqlWeeklyOTWhere = "SELECT * FROM [Overtime Group Week] WHERE EXISTS (SELECT LC2O_OGW_Code FROM Link_CMP2OGW INNER JOIN dbo.isys_UserCompanies(@userName) CMP ON CMP.CMP_Code = Link_CMP2OGW.LC2O_CMP_Code WHERE LC2O_OGW_Code = [Overtime Group Week].OGW_Code) ORDER BY OGW_Name ASC";
            var results = DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeGroupWeekDTO>(null, sqlWeeklyOTWhere, null, parameters.ToArray()).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns a list of all Overtime Group Weeks.
        /// </summary>
        /// <returns>List of Overtime Group Week objects</returns>
        public List<OvertimeGroupWeek> GetListAllOvertimeGroupWeek()
        {
            string sqlOrderBy = "ORDER BY OGW_Code ASC";
            var results = DataLayer.GetDataLayer.GetObjectList<OvertimeGroupWeekDTO>(null,null, sqlOrderBy).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns the Weekly OT configuration for an employee BY CLOCKNO
        /// </summary>
        /// <param name="ClockNumber">Clock number of employee to be queried</param>
        /// <returns>Weekly OT Configuration for an employee</returns>
        public OvertimeGroupWeek GetOvertimeGroupWeekForClockNo(int ClockNumber)
        {
            List<DataParameter> lstParameter = new List<DataParameter>();

            lstParameter.Add(new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input));

            // The week rule comes from the employee's rota, not directly from the employee. An
            // employee without a rota, or whose rota has no week rule, yields null.
            string sql = "SELECT ogw.* FROM [Employees] JOIN Rotas ON Employees.EMP_ROT_Code = Rotas.ROT_Code JOIN [OVERTIME GROUP Week] ogw ON Rotas.ROT_OGW_Code = ogw.OGW_Code WHERE EMP_ClockNumber = @ClockNo";
            var overtimeGroupWeeksList = DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeGroupWeekDTO>(null, sql, null, lstParameter.ToArray()).Wrap();

            // Only the first row is used if several rows come back.
            if (overtimeGroupWeeksList.Count > 0)
                return overtimeGroupWeeksList[0];
            else
                return null;
        }

        /// <summary>
        /// Loads a single week rule by code; what comes back when the code does not exist depends
        /// on GetObject and Wrap.
        /// </summary>
        public OvertimeGroupWeek GetOvertimeGroupWeekForWeeklyOT(string OgwCode)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("@OgwCode", OgwCode, DataParameter.ParamDirection.Input));
            string sqlWhere = "WHERE OGW_Code = @OgwCode";
            var results = DataLayer.GetDataLayer.GetObject<OvertimeGroupWeekDTO>(null, null, null, sqlWhere, null, parameters.ToArray()).Wrap();
            return results;
        }
    }
}
