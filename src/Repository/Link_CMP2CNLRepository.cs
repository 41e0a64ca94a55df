/*
 * Keeps the Link_CMP2CNL table, which pairs company codes with [Condition List] codes, in line
 * with lists the caller supplies. Both Add methods replace rather than merge: each deletes
 * existing links first, then inserts fresh rows with one INSERT ... SELECT whose IN list is bound
 * by AddInListParameters. Deleting by code touches only the companies welrobex_UserCompanies
 * returns for the current user name, while deleting by company removes all of that company's
 * links.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;

    public sealed class Link_CMP2CNLRepository : ILink_CMP2CNLRepository
    {
        static volatile ILink_CMP2CNLRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2CNLRepository()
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
        /// Double-checked lock: the volatile read skips the lock once an instance exists, and the
        /// second null test inside the lock stops two threads from each creating one. The setter
        /// replaces the instance for all callers, and after it is set to null the next get builds a
        /// new one.
        /// </summary>
        public static ILink_CMP2CNLRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2CNLRepository();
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
        /// A null list runs only the delete. An empty list leaves just the NOT EXISTS test, so
        /// every company in Companies not yet linked to the code gets linked.
        /// </summary>
        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code));

                // Company codes that are not in Companies are dropped by the SELECT.
                // Companies whose link survived the delete are skipped.
                string inWhere = "WHERE NOT EXISTS (SELECT 1 FROM Link_CMP2CNL WHERE LC2CNL_CNL_Code = @code AND LC2CNL_CMP_Code = CMP_Code)" +
                        (companies.Count == 0 ? "" : " AND CMP_Code IN (" + AddInListParameters(parameters, companies) + ")");
                string sql = "INSERT INTO Link_CMP2CNL (LC2CNL_CMP_Code, LC2CNL_CNL_Code) " +
                        "SELECT CMP_Code, @code FROM Companies " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Links between this code and companies outside the current user's set stay in place,
            // which is why the insert above checks NOT EXISTS.
            string whereExpression = "WHERE LC2CNL_CNL_Code = @code " +
                "AND LC2CNL_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNLDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument is inserted as SQL text without parameters, so it must be a subquery or
            // a list of company codes. If it yields a NULL, NOT IN matches no row and nothing is
            // deleted.
            string whereExpression = "WHERE LC2CNL_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNLDTO>(null, null, null, whereExpression, null);
        }
        public List<Link_CMP2CNL> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // The filter goes in the ordering slot. Rows come back sorted by LC2CNL_CNL_Code
            // ascending, and the cast throws if Wrap returns an incompatible type.
            string orderByExpression = "WHERE LC2CNL_CMP_Code = @company ORDER BY LC2CNL_CNL_Code ASC";
            return (List<Link_CMP2CNL>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2CNLDTO>(null, null, orderByExpression, null, parameters.ToArray()).Wrap();
        }
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // This removes every link of the company, whichever user is signed in. A null list
            // leaves the company unlinked, and an empty list links it to every [Condition List]
            // code.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                string inWhere = codes.Count == 0 ? "" : "WHERE CNL_Code IN (" + AddInListParameters(parameters, codes) + ")";
                string sql = "INSERT INTO Link_CMP2CNL (LC2CNL_CMP_Code, LC2CNL_CNL_Code) " +
                        "SELECT @company, CNL_Code FROM [Condition List] " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2CNL_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CNLDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }
    }
}
