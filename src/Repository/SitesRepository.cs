/*
 * Looks up sites for duplicate checks, for a company structure, for the current user and for a
 * clock number's shift, and fetches site codes for a daily row from a stored procedure. Simple
 * filters go through the data layer's object queries, while the user and shift lookups pass full
 * SQL text to GetObjectListFromSQL. Each result is passed through Wrap before it is returned. One
 * lazily created instance is shared through Instance, and the setter can replace it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SitesRepository : ISitesRepository
    {
        private static volatile ISitesRepository instance;
        private static object syncRoot = new Object();

        private SitesRepository() { }

        public static ISitesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checked under the lock so only one instance is built when several
                        // threads read it first at the same moment.
                        if (instance == null)
                            instance = new SitesRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        #region public methods
        public bool CheckSitesCodeExists(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));

            // Any row with this exact code counts, so unlike the name check nothing is excluded.
            string query = "WHERE SIT_Code = @code";
            if (DataLayer.GetDataLayer.GetCount<SitesDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckSitesNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Static));

            // SIT_Description is compared here, with the caller's own code left out so a site
            // keeps its description when edited; a second site with the same description gives a
            // count above zero and true.
            string query = "WHERE SIT_Code <> @code AND SIT_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<SitesDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public List<Business.Sites> GetListSitesForNotSiteAndCompanyDepartmentSubDepartment(string siteCode, string company, string department, string subDepartment)
        {
            JoinParameters objectJoins = new JoinParameters("Sites", "SIT_Code", "Link_Site_Structure", "LSST_SIT_Code", JoinParameters.JoinType.InnerJoin);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("department", department, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("subDepartment", subDepartment, DataParameter.ParamDirection.Static));

            // Sites linked to this exact company, department and sub-department through
            // Link_Site_Structure are returned, except the site passed in; all three structure
            // codes must match.
            string query = "WHERE NOT LSST_SIT_Code = @siteCode AND LSST_CMP_Code = @company AND LSST_DEP_Code = @department AND LSST_SDP_Code = @subDepartment";


            return DataLayer.GetDataLayer.GetObjectListJoin<SitesDTO>(null, null, query, new List<JoinParameters> { objectJoins }, null, parameters.ToArray()).Wrap();
        }

        public List<Business.Sites> GetListAllSites()
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Static));

            // Only SIT_Code and SIT_Description are selected. A site is listed when any of its
            // Link_Site_Structure rows has a company returned by isys_UserCompanies for the
            // configured user name, and because IN tests membership, a site linked to several such
            // companies still appears once.
            string query = "SELECT SIT_Code, SIT_Description FROM Sites WHERE SIT_Code IN " +
                " (SELECT LSST_SIT_Code FROM Link_Site_Structure INNER JOIN " +
                "dbo.isys_UserCompanies(@userName) CMP ON CMP.CMP_Code = Link_Site_Structure.LSST_CMP_Code) " +
                "ORDER BY SIT_Description ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<SitesDTO>(null, query, null, parameters.ToArray()).Wrap();
        }

        public List<Business.Sites> GetListAllSitesForClockNoAndWorkingDayCodeAndShiftDate(int clockNo, string wkdCode, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("wkdCode", wkdCode, DataParameter.ParamDirection.Static));
            // Date sets the time to midnight, so a shift date carrying a time of day still matches
            // the stored shift date.
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Static));

            // The first branch finds the site through a schedule position whose slot row has
            // SPS_SLO_Id 0, the second through a position's slot; UNION removes identical rows, so
            // a site reached both ways is listed once.
            string query = "SELECT Sites.* FROM Sites " +
                            "INNER JOIN Schedule_Positions ON SPO_SIT_Code = SIT_Code " +
                            "INNER JOIN Schedule_Position_Slots ON SPS_SPO_Id = SPO_Id AND SPS_SLO_Id = 0 " +
                            "INNER JOIN Slot_Records ON SLR_SPS_Id = SPS_Id " +
                            "WHERE SLR_SHR_Clock_No = @clockNo AND SLR_SHR_Shift_Date = @shiftDate AND SLR_SHR_WKD_Code = @wkdCode " +
                            "UNION " +
                            "SELECT Sites.* FROM Sites " +
                            "INNER JOIN Positions ON POS_SIT_Code = SIT_Code " +
                            "INNER JOIN Slots ON SLO_POS_Id = POS_Id " +
                            "INNER JOIN Schedule_Position_Slots ON SPS_SLO_Id = SLO_Id " +
                            "INNER JOIN Slot_Records ON SLR_SPS_Id = SPS_Id " +
                            "WHERE SLR_SHR_Clock_No = @clockNo AND SLR_SHR_Shift_Date = @shiftDate AND SLR_SHR_WKD_Code = @wkdCode";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<SitesDTO>(null, query, null, parameters.ToArray()).Wrap();
        }


        public List<welrobex_itime_RSA2_GetSiteCodeForDailyRow> get_TransactionSiteCode(string shiftcode, int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Static));
            // The date is sent as yyyyMMdd text rather than as a date value, and the shift code
            // argument is passed under the name WKDCode.
            parameters.Add(new DataParameter("ShiftDate", shiftDate.ToString("yyyyMMdd"), DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("WKDCode", shiftcode, DataParameter.ParamDirection.Static));
          
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO>("isys_itime_RSA2_GetSiteCodeForDailyRow", parameters.ToArray()).Wrap();
        }

        #endregion
    }
}
