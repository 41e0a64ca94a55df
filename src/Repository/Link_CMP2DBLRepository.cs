/*
 * Keeps the Link_CMP2DBL table, which pairs company codes with [Disability List] codes. The Add
 * methods work by replacement: they delete the existing links on one side, then insert new rows
 * from a single INSERT ... SELECT whose IN list comes from AddInListParameters. Code-side deletes
 * are limited to the companies welrobex_UserCompanies returns for the current user name.
 * Company-side deletes take every link of that company. Callers reach it through the shared
 * Instance.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;

    public sealed class Link_CMP2DBLRepository : ILink_CMP2DBLRepository
    {
        static volatile ILink_CMP2DBLRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2DBLRepository()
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
        /// Lazy creation guarded by double-checked locking on syncRoot. The setter replaces the
        /// instance for the whole process, and setting null causes a new one on the next get.
        /// </summary>
        public static ILink_CMP2DBLRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2DBLRepository();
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
            // This runs first even when companies is null, so null means the user's links to this
            // code are removed and none are added.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code));

                // An empty list omits the WHERE, selecting every company. Listing a company twice
                // still yields one row, because IN is a membership test.
                string inWhere = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + AddInListParameters(parameters, companies) + ")";
                string sql = "INSERT INTO Link_CMP2DBL (LC2DBL_CMP_Code, LC2DBL_DBL_Code) " +
                        "SELECT CMP_Code, @code FROM Companies " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Links held by companies outside the current user's set are kept.
            string whereExpression = "WHERE LC2DBL_DBL_Code = @code " +
                "AND LC2DBL_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DBLDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument is inserted as raw SQL text, so it must yield company codes. If it
            // yields a NULL, NOT IN matches no row and nothing is deleted.
            string whereExpression = "WHERE LC2DBL_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DBLDTO>(null, null, null, whereExpression, null);
        }
        public List<Link_CMP2DBL> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // The WHERE and ORDER BY both go through the ordering argument, and rows are sorted by
            // LC2DBL_DBL_Code ascending.
            string orderByExpression = "WHERE LC2DBL_CMP_Code = @company ORDER BY LC2DBL_DBL_Code ASC";
            return (List<Link_CMP2DBL>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2DBLDTO>(null, null, orderByExpression, null, parameters.ToArray()).Wrap();
        }
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // All of the company's links are removed regardless of user. A null list stops after
            // that, and an empty list links every [Disability List] code.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                string inWhere = codes.Count == 0 ? "" : "WHERE DBL_Code IN (" + AddInListParameters(parameters, codes) + ")";
                string sql = "INSERT INTO Link_CMP2DBL (LC2DBL_CMP_Code, LC2DBL_DBL_Code) " +
                         "SELECT @company, DBL_Code FROM [Disability List] " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }
        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2DBL_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DBLDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }
    }
}
