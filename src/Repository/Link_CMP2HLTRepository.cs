/*
 * Keeps the Link_CMP2HLT table, which pairs company codes with HLT codes from [Holiday Types],
 * behind one lazily created shared instance. Either side of a link set can be replaced:
 * AddCompaniesListByCode and AddCodesListByCompany first run their matching delete, then insert
 * with a single INSERT ... SELECT. GetListAllForCompany fetches one company's links, and
 * DeleteTidyNonLiveCompanies deletes links for companies outside a supplied SQL set.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{

    public sealed class Link_CMP2HLTRepository : ILink_CMP2HLTRepository
    {

        /// <summary>
        /// Volatile ensures the instance written under the lock is seen by threads on the getter's
        /// lock-free path.
        /// </summary>
        private static volatile ILink_CMP2HLTRepository instance;
        private static object syncRoot = new object();

        #region Constructor
        private Link_CMP2HLTRepository() { }
        #endregion

        #region Instance
        /// <summary>
        /// Gets the singleton repository instance.
        /// </summary>
        public static ILink_CMP2HLTRepository Instance
        {
            get
            {
                // Once set, the instance is returned without locking. The repeated check inside
                // the lock prevents a second construction under contention.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_CMP2HLTRepository();
                    }
                }
                return instance;
            }
            // Any implementation set here is used by all callers afterwards. Setting null returns
            // to lazy creation.
            set
            {
                instance = value;
            }
        }
        #endregion

        #region ILink_CMP2HLTRepository Members

        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // Only links in companies listed by isys_UserCompanies for the current user are
            // removed, so other companies keep theirs. If companies is null, the method ends after
            // this delete.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("code", code));

                // An empty list drops the WHERE and links the code to every Companies row. ["A"]
                // links only A, and only if A exists in Companies.
                string whereCompanies = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";

                string query = "INSERT INTO Link_CMP2HLT (LC2HLT_CMP_Code, LC2HLT_HLT_Code) "
                    + "SELECT CMP_Code, @code FROM Companies " + whereCompanies;

                // The code is bound as @code, while the company list is already part of the SQL
                // text.
                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("code", code));
            parameters.Add(new welrobex.Common.Data.DataParameter("username", iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()));

            string query = "WHERE LC2HLT_HLT_Code = @code AND LC2HLT_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2HLTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql goes straight into NOT IN with no parameters, so it must be a
            // parsable subquery or value list.
            string query = "WHERE LC2HLT_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2HLTDTO>(null, null, null, query, null);
        }

        public List<Link_CMP2HLT> GetListAllForCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            // Results are ordered by HLT code ascending and converted by Wrap into Link_CMP2HLT
            // objects.
            string query = "WHERE LC2HLT_CMP_Code = @company ORDER BY LC2HLT_HLT_Code ASC";
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Link_CMP2HLTDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Every link of the company is removed here, whichever user is running it.
            DeleteByCompany(company);
            if (codes != null)
            {
                var parameters = new List<welrobex.Common.Data.DataParameter>();
                parameters.Add(new welrobex.Common.Data.DataParameter("company", company));

                // An empty list links every [Holiday Types] row to the company. A null list leaves
                // it with none.
                string whereCompanies = codes.Count == 0 ? "" : "WHERE HLT_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

                string query = "INSERT INTO Link_CMP2HLT (LC2HLT_CMP_Code, LC2HLT_HLT_Code) "
                    + "SELECT @company, HLT_Code FROM [Holiday Types] " + whereCompanies;

                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            string query = "WHERE LC2HLT_CMP_Code = @company";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2HLTDTO>(null, null, null, query, null, parameters.ToArray());
        }

        #endregion

    }

}
