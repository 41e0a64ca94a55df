/*
 * Keeps the Link_CMP2EMT table, which pairs company codes with Employment_Type ids, through one
 * shared, lazily created instance. Links are rewritten from either side: AddCompaniesListByCode
 * and AddCodesListByCompany each call their matching delete first and then run one INSERT ...
 * SELECT over the given list. GetListAllForCompany reads one company's links, and
 * DeleteTidyNonLiveCompanies clears links whose company lies outside a caller-supplied SQL set.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{

    public sealed class Link_CMP2EMTRepository : ILink_CMP2EMTRepository
    {

        /// <summary>
        /// Volatile so that threads doing the unlocked first check in the getter see the reference
        /// written inside the lock.
        /// </summary>
        private static volatile ILink_CMP2EMTRepository instance;
        private static object syncRoot = new object();

        #region Constructor
        private Link_CMP2EMTRepository() { }
        #endregion

        #region Instance
        /// <summary>
        /// Gets the singleton repository instance.
        /// </summary>
        public static ILink_CMP2EMTRepository Instance
        {
            get
            {
                // The first check skips the lock once an instance exists. The second check inside
                // the lock stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_CMP2EMTRepository();
                    }
                }
                return instance;
            }
            // The setter swaps the shared instance for every caller without locking. Assigning
            // null makes the next get build a new Link_CMP2EMTRepository.
            set
            {
                instance = value;
            }
        }
        #endregion

        #region ILink_CMP2EMTRepository Members

        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // This removes only the links whose company is in isys_UserCompanies for the current
            // iTime user, so links to other companies survive. A null list then stops here,
            // leaving the id unlinked from those companies.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("code", code));

                // An empty list gives no WHERE clause, so the SELECT links the id to every row of
                // Companies. For ["A","B"], only those two codes get rows, and a code absent from
                // Companies adds nothing.
                string whereCompanies = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";

                string query = "INSERT INTO Link_CMP2EMT (LC2EMT_CMP_Code, LC2EMT_EMT_Id) "
                    + "SELECT CMP_Code, @code FROM Companies " + whereCompanies;

                // Only @code is bound as a parameter; the company codes reach the SQL as text
                // built by GetSQLStringInListFromList.
                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("code", code));
            parameters.Add(new welrobex.Common.Data.DataParameter("username", iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()));

            string query = "WHERE LC2EMT_EMT_Id = @code AND LC2EMT_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2EMTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        public List<Link_CMP2EMT> GetListAllForCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            // Rows are sorted by EMT id ascending before Wrap turns the DTOs into Link_CMP2EMT
            // objects.
            string query = "WHERE LC2EMT_CMP_Code = @company ORDER BY LC2EMT_EMT_Id ASC";
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Link_CMP2EMTDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Unlike AddCompaniesListByCode, this clears all of the company's links, with no user
            // filter.
            DeleteByCompany(company);
            if (codes != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("company", company));

                // An empty list links the company to every Employment_Type row, while null skips
                // the insert and leaves the company with no links.
                string whereCompanies = codes.Count == 0 ? "" : "WHERE EMT_Id IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

                string query = "INSERT INTO Link_CMP2EMT (LC2EMT_CMP_Code, LC2EMT_EMT_Id) "
                    + "SELECT @company, EMT_Id FROM Employment_Type " + whereCompanies;

                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            string query = "WHERE LC2EMT_CMP_Code = @company";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2EMTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql is pasted inside NOT IN as raw SQL, so it must be a subquery or
            // value list the database can parse; nothing is bound.
            string query = "WHERE LC2EMT_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2EMTDTO>(null, null, null, query, null);
        }

        #endregion

    }

}
