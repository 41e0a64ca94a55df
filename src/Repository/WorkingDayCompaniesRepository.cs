using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingDayCompaniesRepository : IWorkingDayCompaniesRepository
    {

        private static volatile IWorkingDayCompaniesRepository instance;
        private static object syncRoot = new Object();

        private WorkingDayCompaniesRepository() { }

        public static IWorkingDayCompaniesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new WorkingDayCompaniesRepository();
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
        /// Delete all current Working Day Codes For the given company that can be seen by the current user and then re add the given companies
        /// </summary>
        /// <param name="code"></param>
        /// <param name="companies"></param>
        public void AddCompaniesListByCode(string code, List<string> companies)
        {
            // Need to delete only to those that can see
            DeleteAuthorisedByCode(code);

            // A null list means delete only; an empty list is different and links the code to
            // every company.
            if (companies != null)
            {
                List<DataParameter> dataparams = new List<DataParameter>();
                dataparams.Add(new DataParameter("code", code));

                string wherecmpstr;
                // No WHERE clause selects all rows of Companies, so an empty list inserts a link
                // for every company.
                if (companies.Count == 0)
                {
                    wherecmpstr = "";
                }
                else
                {
                    // Company codes are inlined as a string list rather than bound as parameters;
                    // only the working day code is a parameter.
                    wherecmpstr = "WHERE CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";
                }
                string sqlstatement = "INSERT INTO [Working Day Companies] (WDC_CMP_Code, WDC_WKD_Code) SELECT CMP_Code, @code FROM Companies " + wherecmpstr;

                DataLayer.GetDataLayer.ExecuteRawQuery(sqlstatement, dataparams.ToArray());
            }
        }

        #region Updates Deletes

        /// <summary>
        /// Delete all Working Day Codes For the given company that can be seen by the current user
        /// </summary>
        /// <param name="code"></param>
        public void DeleteAuthorisedByCode(string code)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("code", code));
            dataparams.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Limits the delete to companies returned for this user by welrobex_UserCompanies.
            string wherestr = "WHERE WDC_WKD_Code = @code AND WDC_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<WorkingDayCompaniesDTO>(customSQLString: wherestr, parameters: dataparams.ToArray());

        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The caller's SQL is pasted straight into a NOT IN subquery, so it must be a SELECT
            // returning one company code column.
            string wherestr = "WHERE WDC_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            DataLayer.GetDataLayer.DeleteObject<WorkingDayCompaniesDTO>(customSQLString: wherestr);
        }
        #endregion

        #region Info Gets

        /// <summary>
        /// Get list of Companies for a given working day
        /// </summary>
        /// <param name="code">Working Day code</param>
        /// <returns></returns>
        public List<WorkingDayCompanies> GetListWorkingDayCompaniesForWorkingDayCode(string code)
        {

            List<DataParameter> dataparams = new List<DataParameter>();

            dataparams.Add(new DataParameter("code", code));

            // Build where string
            string wherestr = "WHERE WDC_WKD_Code = @code ORDER BY WDC_CMP_Code ASC";

            //Populate list with matching data
            return DataLayer.GetDataLayer.GetObjectList<WorkingDayCompaniesDTO>(customSQLString: wherestr, parameters: dataparams.ToArray()).Wrap();

        }

        /// <summary>
        /// Get list of Working Day Codes for a given Company
        /// </summary>
        /// <param name="company">Company</param>
        /// <returns></returns>
        public List<WorkingDayCompanies> GetListAllForCompany(string company)
        {

            List<DataParameter> dataparams = new List<DataParameter>();

            dataparams.Add(new DataParameter("company", company));

            // Build where string
            string wherestr = "WHERE WDC_CMP_Code = @company ORDER BY WDC_WKD_Code ASC";

            //Populate list with matching data
            return DataLayer.GetDataLayer.GetObjectList<WorkingDayCompaniesDTO>(customSQLString: wherestr, parameters: dataparams.ToArray()).Wrap();

        }

        /// <summary>
        /// Delete all current Working Day Codes For the given company and then re add the given codes
        /// </summary>
        /// <param name="company"></param>
        /// <param name="codes"></param>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // All links for the company are removed first, regardless of user access, then rebuilt
            // from the list.
            DeleteByCompany(company);

            // Null means delete only; an empty list links the company to every working day.
            if (codes != null)
            {

                List<DataParameter> dataparams = new List<DataParameter>();
                dataparams.Add(new DataParameter("company", company));

                string wherewkdstr;
                if (codes.Count == 0)
                {
                    wherewkdstr = "";
                }
                else
                {
                    // Only codes that exist in Working Days are inserted, since the insert selects
                    // from that table.
                    wherewkdstr = "WHERE WKD_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";
                }
                string sqlstatement = "INSERT INTO [Working Day Companies] (WDC_CMP_Code, WDC_WKD_Code) SELECT @company, WKD_Code FROM [Working Days] " + wherewkdstr;

                 DataLayer.GetDataLayer.ExecuteRawQuery(sqlstatement, dataparams.ToArray());

            }
        }

        /// <summary>
        /// Delete all Working Day codes for a given company
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("company", company));

            string wherestr = "WHERE WDC_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<WorkingDayCompaniesDTO>(customSQLString: wherestr, parameters: dataparams.ToArray());

        }


        #endregion



    }

}
