/*
 * Keeps the Link_CMP2DIL table, which pairs company codes with [Discipline List] codes, matched to
 * caller lists through one shared instance. Both Add methods delete first and then insert with a
 * single INSERT ... SELECT, binding any IN list through AddInListParameters. The code-side delete
 * only covers companies that welrobex_UserCompanies returns for the current user name, so the
 * code-side insert guards against rows left behind. The company-side delete clears the company
 * completely.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;

    public sealed class Link_CMP2DILRepository : ILink_CMP2DILRepository
    {
        static volatile ILink_CMP2DILRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2DILRepository()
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
        /// The first null test avoids locking after creation, and the second, under syncRoot, stops
        /// a race creating two instances. The volatile field makes the published instance visible
        /// to other threads. Setting it replaces the instance for every caller.
        /// </summary>
        public static ILink_CMP2DILRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2DILRepository();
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
            // Runs even when companies is null, in which case only this delete takes place.
            DeleteAuthorisedByCode(code);
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                // With an empty list the IN filter is left off, so every company lacking a link to
                // this code is linked.
                parameters.Add(new DataParameter("code", code));

                // Company codes that are missing from Companies produce no rows.
                // Companies whose link survived the delete are skipped.
                string inWhere = "WHERE NOT EXISTS (SELECT 1 FROM Link_CMP2DIL WHERE LC2DIL_DIL_Code = @code AND LC2DIL_CMP_Code = CMP_Code)" +
                        (companies.Count == 0 ? "" : " AND CMP_Code IN (" + AddInListParameters(parameters, companies) + ")");
                string sql = "INSERT INTO Link_CMP2DIL (LC2DIL_CMP_Code, LC2DIL_DIL_Code) " +
                        "SELECT CMP_Code, @code FROM Companies " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // Only rows for companies in the user's set are deleted, and others keep their link to
            // this code.
            string whereExpression = "WHERE LC2DIL_DIL_Code = @code " +
                "AND LC2DIL_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DILDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument is inserted as SQL text unchanged. A NULL among its values makes NOT IN
            // true for no row, so nothing is deleted.
            string whereExpression = "WHERE LC2DIL_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DILDTO>(null, null, null, whereExpression, null);
        }
        public List<Link_CMP2DIL> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // Filter and order travel in one argument, with rows sorted by LC2DIL_DIL_Code. The
            // cast throws if Wrap returns an incompatible type.
            string orderByExpression = "WHERE LC2DIL_CMP_Code = @company ORDER BY LC2DIL_DIL_Code ASC";
            return (List<Link_CMP2DIL>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2DILDTO>(null, null, orderByExpression, null, parameters.ToArray()).Wrap();
        }

        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Deletes all of the company's links for any user. A null list stops here, and an
            // empty list links every [Discipline List] code.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                string inWhere = codes.Count == 0 ? "" : "WHERE DIL_Code IN (" + AddInListParameters(parameters, codes) + ")";
                string sql = "INSERT INTO Link_CMP2DIL (LC2DIL_CMP_Code, LC2DIL_DIL_Code) " +
                        "SELECT @company, DIL_Code FROM [Discipline List] " + inWhere;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2DIL_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2DILDTO>(null, null, null, whereExpression, null, parameters.ToArray());
        }
    }
}
