/*
 * Keeps the Link_CMP2DOC table, which pairs company codes with Documents codes, matched to lists
 * supplied by the caller. Each Add method deletes one side's links and then re-inserts rows with a
 * single INSERT ... SELECT, using AddInListParameters to bind the IN list. The delete by code is
 * restricted to companies welrobex_UserCompanies returns for the current user name, and the delete
 * by company is not. One shared instance serves all callers.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;

    public sealed class Link_CMP2DOCRepository : ILink_CMP2DOCRepository
    {
        static volatile ILink_CMP2DOCRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2DOCRepository()
        {
        }

        private static string AddInListParameters(List<DataParameter> parameters, List<string> values)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                string name = "listItem" + i;
                parameters.Add(new DataParameter(name, values[i]));
                names.Add("@" + name);
            }
            return string.Join(", ", names);
        }

        /// <summary>
        /// Double-checked locking with a volatile field creates one instance on first use. The
        /// setter overrides it globally, and null triggers a fresh instance on the next get.
        /// </summary>
        public static ILink_CMP2DOCRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2DOCRepository();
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

        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // A null list means delete only.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code));

                // Companies outside the user's set keep their link through the delete, and NOT
                // EXISTS stops them being inserted a second time. With an empty list, every
                // company not yet linked to the code is selected.
                string inWhere = "WHERE NOT EXISTS (SELECT 1 FROM Link_CMP2DOC WHERE LC2DOC_CMP_Code = Companies.CMP_Code AND LC2DOC_DOC_Code = @code)" +
                        (companies.Count == 0 ? "" : " AND CMP_Code IN (" + AddInListParameters(parameters, companies) + ")");
                string sql = "INSERT INTO Link_CMP2DOC (LC2DOC_CMP_Code, LC2DOC_DOC_Code) " +
                        "SELECT CMP_Code, @code FROM Companies " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Links to companies outside the current user's set are left untouched.
            string whereExpression = "WHERE LC2DOC_DOC_Code = @code " +
                "AND LC2DOC_CMP_code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DOCDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument becomes part of the SQL text as given and must yield company codes. A
            // NULL in its result means nothing is deleted.
            string whereExpression = "WHERE LC2DOC_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DOCDTO>(null, null, null, whereExpression, null);
        }
        public List<Link_CMP2DOC> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // Rows are filtered to the company and sorted by LC2DOC_DOC_Code ascending through the
            // single ordering argument.
            string orderByExpression = "WHERE LC2DOC_CMP_Code = @company ORDER BY LC2DOC_DOC_Code ASC";
            return (List<Link_CMP2DOC>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2DOCDTO>(null, null, orderByExpression, null, parameters.ToArray()).Wrap();
        }
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // All links of the company go first, whoever the user is. A null list stops there, and
            // an empty one links every Documents code.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                // Repeated codes in the list give one row each, because IN only tests membership
                // against Documents.
                string inWhere = codes.Count == 0 ? "" : "WHERE DOC_Code IN (" + AddInListParameters(parameters, codes) + ")";
                string sql = "INSERT INTO Link_CMP2DOC (LC2DOC_CMP_Code, LC2DOC_DOC_Code) " +
                        "SELECT @company, DOC_Code FROM Documents " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2DOC_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DOCDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }
    }
}
