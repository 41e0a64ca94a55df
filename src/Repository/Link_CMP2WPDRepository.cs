/*
 * Maintains the Link_CMP2WPD table, which pairs company codes with working-plan-day codes, through
 * one lazily created shared repository. Writes delete and then insert. AddCompaniesListByCode
 * clears a day code's links within the configured user's companies, then inserts unlinked
 * companies. AddCodesListByCompany clears every link of a company, then inserts day codes from
 * [Working Plan Day]. Two reads exist: one by day code and one by company.
 * DeleteTidyNonLiveCompanies prunes links whose company is outside an SQL set the caller passes
 * in.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_CMP2WPDRepository : ILink_CMP2WPDRepository
    {
        /// <summary>
        /// Locked only while the first repository is being created.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// volatile so the first, unlocked null check never sees a partly built instance.
        /// </summary>
        private static volatile ILink_CMP2WPDRepository instance;

        /// <summary>
        /// The private constructor makes Instance the only route to an object.
        /// </summary>
        private Link_CMP2WPDRepository() { }

        public static ILink_CMP2WPDRepository Instance
        {
            get
            {
                // The first null test avoids locking once the object exists. The second test,
                // inside the lock, stops a waiting thread from building a duplicate.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2WPDRepository();
                        }
                    }
                }

                return instance;
            }
            // The setter swaps the shared repository for any implementation, unlocked. Null forces
            // re-creation on the next read.
            set =>instance = value;
        }

        /// <summary>
        /// A null list only deletes. An empty list leaves inList blank, so the code is linked to
        /// every company that does not already have a link to it.
        /// </summary>
        public void AddCompaniesListByCode(string code, List<string> companies)
        {
            // remove existing authorised
            DeleteAuthorisedByCode(code);

            // add new
            if (companies != null)
            {
                // parameters
                List<DataParameter> parameters = new List<DataParameter>();
                // Feeds both the inserted day code and the NOT EXISTS lookup.
                parameters.Add(new DataParameter("code", code));

                // create sql
                string inList = companies.Count == 0 ? "" : $"AND CMP_Code IN ({GeneralHelper.GetSQLStringInListFromList(companies, true)})";
                // Only codes found in Companies get a row; links kept by the delete are skipped.
                string sql = $@"INSERT INTO Link_CMP2WPD (LC2WPD_CMP_Code, LC2WPD_WPD_Code)
                                SELECT CMP_Code, @code FROM Companies
                                WHERE NOT EXISTS (SELECT 1 FROM Link_CMP2WPD WHERE LC2WPD_WPD_Code = @code AND LC2WPD_CMP_Code = CMP_Code) {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        /// <summary>
        /// Limited to welrobex_UserCompanies for the configured iTime user, so links to other
        /// companies remain.
        /// </summary>
        public void DeleteAuthorisedByCode(string code)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // The username is read from settings per call and fixes which companies' links can be
            // deleted.
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // create where
            string where = @"WHERE LC2WPD_WPD_Code = @code 
                             AND LC2WPD_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2WPDDTO>(customSQLString:where, parameters:parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The caller's text becomes the NOT IN body as-is and must be SQL yielding company
            // codes. Day-code links to any company not returned are removed.
            string where = $"WHERE LC2WPD_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2WPDDTO>(customSQLString: where);
        }

        /// <summary>
        /// Returns every company link for one day code. The query has no ORDER BY, so row order is
        /// whatever the database returns.
        /// </summary>
        public List<Link_CMP2WPD> GetListByCode(string code)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            // get
            string where = "WHERE LC2WPD_WPD_Code = @code";
            List<Link_CMP2WPDDTO> data = DataLayer.GetDataLayer.GetObjectList<Link_CMP2WPDDTO>(customSQLString: where, parameters: parameters.ToArray());

            // Wrap converts the DTO rows to Link_CMP2WPD business objects.
            return data.Wrap();
        }

        public List<Link_CMP2WPD> GetListAllForCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // get
            string where = "WHERE LC2WPD_CMP_Code = @company ORDER BY LC2WPD_WPD_Code ASC";
            // The ORDER BY inside the WHERE string sorts the result by day code.
            List<Link_CMP2WPDDTO> data = DataLayer.GetDataLayer.GetObjectList<Link_CMP2WPDDTO>(customSQLString: where, parameters: parameters.ToArray());

            return data.Wrap();
        }

        /// <summary>
        /// Removes all of the company's links first. Null codes leaves none, and an empty list
        /// links the company to every row of [Working Plan Day].
        /// </summary>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // remove existing authorised
            DeleteByCompany(company);

            // add new
            if (codes != null)
            {
                // parameters
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                // create sql
                string inList = codes.Count == 0 ? "" : $"WHERE WPD_Code IN ({GeneralHelper.GetSQLStringInListFromList(codes, true)})";
                // Only codes present in [Working Plan Day] produce rows. The company value is not
                // checked against Companies.
                string sql = $@"INSERT INTO Link_CMP2WPD (LC2WPD_CMP_Code, LC2WPD_WPD_Code)
                                SELECT @company, WPD_Code FROM [Working Plan Day] {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            // Company is the only filter, so every day-code link for it is deleted.
            parameters.Add(new DataParameter("company", company));

            // create where
            string where = "WHERE LC2WPD_CMP_Code = @company";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2WPDDTO>(customSQLString: where, parameters: parameters.ToArray());
        }
    }
}
