/*
 * Keeps the Link_CMP2CNT table, which pairs company codes with Contract_Type ids, in line with
 * lists from the caller through one shared instance. Each Add method first deletes the links on
 * one side, then rebuilds them with a single INSERT ... SELECT whose optional IN list is bound by
 * AddInListParameters. The code-side delete is limited to the companies welrobex_UserCompanies
 * returns for the current user name. The company-side delete has no such limit.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;

    public sealed class Link_CMP2CNTRepository : ILink_CMP2CNTRepository
    {
        static volatile ILink_CMP2CNTRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2CNTRepository()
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
        /// The volatile field and second null test inside the lock mean only one instance is
        /// created even under concurrent first access. The setter swaps the instance every caller
        /// sees.
        /// </summary>
        public static ILink_CMP2CNTRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2CNTRepository();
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
            // The delete runs before the null check, so a null list still clears the user's
            // companies for this code.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code));

                // With an empty list the WHERE is dropped and every row of Companies is linked to
                // the code. Repeated entries in the list give one row per company, because IN only
                // tests membership.
                string inWhere = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + AddInListParameters(parameters, companies) + ")";
                string sql = "INSERT INTO Link_CMP2CNT (LC2CNT_CMP_Code, LC2CNT_CNT_Id) " +
                        "SELECT CMP_Code, @code FROM Companies " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Only links to companies in the user's set are removed, and links to other companies
            // remain.
            string whereExpression = "WHERE LC2CNT_CNT_Id = @code " +
                "AND LC2CNT_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNTDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public List<Link_CMP2CNT> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // Filter and sort share the ordering argument. Results come sorted by LC2CNT_CNT_Id.
            string orderByExpression = "WHERE LC2CNT_CMP_Code = @company ORDER BY LC2CNT_CNT_Id ASC";
            return (List<Link_CMP2CNT>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2CNTDTO>(null, null, orderByExpression, null, parameters.ToArray()).Wrap();
        }
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Clears every link of the company first. A null list ends there, and an empty list
            // links every Contract_Type id.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                string inWhere = codes.Count == 0 ? "" : "WHERE CNT_Id IN (" + AddInListParameters(parameters, codes) + ")";
                string sql = "INSERT INTO Link_CMP2CNT (LC2CNT_CMP_Code, LC2CNT_CNT_Id) " +
                        "SELECT @company, CNT_Id FROM Contract_Type " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2CNT_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNTDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The text is placed inside NOT IN unchanged, so it must return company codes. A NULL
            // in its result makes the condition match nothing.
            string whereExpression = "WHERE LC2CNT_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNTDTO>(null, null, null, whereExpression, null);
        }
    }
}
