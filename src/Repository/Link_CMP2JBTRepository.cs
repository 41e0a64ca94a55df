/*
 * Maintains Link_CMP2JBT rows, pairing company codes with JBT codes from [JOB HISTORY TYPE],
 * through a single shared instance. AddCompaniesListByCode replaces the companies for a code, and
 * AddCodesListByCompany replaces the codes for a company; each deletes first and then runs one
 * INSERT ... SELECT. GetListAllForCompany reads a company's links, and DeleteTidyNonLiveCompanies
 * clears links for companies outside a caller-supplied SQL set.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{

    public sealed class Link_CMP2JBTRepository : ILink_CMP2JBTRepository
    {

        /// <summary>
        /// Volatile so a reference published inside the lock is visible to the unlocked first
        /// check.
        /// </summary>
        private static volatile ILink_CMP2JBTRepository instance;
        private static object syncRoot = new object();

        #region Constructor
        private Link_CMP2JBTRepository() { }
        #endregion

        #region Instance
        /// <summary>
        /// Gets the singleton repository instance.
        /// </summary>
        public static ILink_CMP2JBTRepository Instance
        {
            get
            {
                // The first check spares the lock after creation, and the second, under syncRoot,
                // keeps racing threads to one instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_CMP2JBTRepository();
                    }
                }
                return instance;
            }
            // Swaps the shared instance for all callers. Null makes the next get construct a new
            // Link_CMP2JBTRepository.
            set
            {
                instance = value;
            }
        }
        #endregion

        #region ILink_CMP2JBTRepository Members

        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // The delete only touches companies returned by isys_UserCompanies for the current
            // user, so other companies' links for this code stay. A null list then means no
            // insert.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("code", code));

                // Zero companies removes the WHERE, so every row in Companies is linked. ["A","Q"]
                // with Q unknown to Companies inserts just one row.
                string whereCompanies = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";

                string query = "INSERT INTO Link_CMP2JBT (LC2JBT_CMP_Code, LC2JBT_JBT_Code) "
                    + "SELECT CMP_Code, @code FROM Companies " + whereCompanies;

                // Only @code is a bound parameter; the company codes are inlined by
                // GetSQLStringInListFromList.
                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("code", code));
            parameters.Add(new welrobex.Common.Data.DataParameter("username", iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()));

            string query = "WHERE LC2JBT_JBT_Code = @code AND LC2JBT_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2JBTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The caller's SQL is embedded in NOT IN without parameters and must parse as a
            // subquery or value list.
            string query = "WHERE LC2JBT_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2JBTDTO>(null, null, null, query, null);
        }

        public List<Link_CMP2JBT> GetListAllForCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            // Ordered by JBT code ascending; Wrap returns Link_CMP2JBT objects built from the
            // DTOs.
            string query = "WHERE LC2JBT_CMP_Code = @company ORDER BY LC2JBT_JBT_Code ASC";
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Link_CMP2JBTDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // This deletes all of the company's links, without any user-based filter.
            DeleteByCompany(company);
            if (codes != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("company", company));

                // An empty list links every [JOB HISTORY TYPE] row to the company, and null leaves
                // it with no links.
                string whereCompanies = codes.Count == 0 ? "" : "WHERE JBT_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

                string query = "INSERT INTO Link_CMP2JBT (LC2JBT_CMP_Code, LC2JBT_JBT_Code) "
                    + "SELECT @company, JBT_Code FROM [JOB HISTORY TYPE] " + whereCompanies;

                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            string query = "WHERE LC2JBT_CMP_Code = @company";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2JBTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        #endregion

    }

}
