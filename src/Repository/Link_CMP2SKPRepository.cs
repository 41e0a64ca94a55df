/*
 * Keeps Link_CMP2SKP, where each row pairs a company code with an integer code held in
 * LC2SKP_SKP_Code. Callers reach it through the one object that Instance hands out. Each Add
 * method deletes a set of links and then rebuilds it with one INSERT ... SELECT from Companies or
 * [Sick Paid]. The per-code insert skips existing pairs, since its delete covers only the current
 * user's companies. The other methods list or delete a company's links, or drop links to companies
 * outside a caller-given SQL set. Every statement goes through DataLayer.GetDataLayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The constructor is private, so instances come only from the Instance getter or from an
    /// assignment to it.
    /// </summary>
    public sealed class Link_CMP2SKPRepository : ILink_CMP2SKPRepository
    {
        /// <summary>
        /// Volatile, so a thread that reads a non-null reference outside the lock in the getter
        /// sees a fully built object.
        /// </summary>
        private static volatile ILink_CMP2SKPRepository instance;
        private static object syncRoot = new Object();
        private Link_CMP2SKPRepository() { }

        public static ILink_CMP2SKPRepository Instance
        {
            get
            {
                // Double-checked creation: the lock is entered only while no instance exists, and
                // the inner check stops a racing thread from creating a second one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2SKPRepository();
                        }
                    }
                }
                return instance;
            }
            // Replaces the object that every later get returns. Setting null makes the next get
            // create a new one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Replaces the companies linked to an integer code. For example, the user sees A and B,
        /// and the code is linked to B and E. A call with [A] deletes the B link and inserts A,
        /// leaving the code linked to A and E.
        /// </summary>
        public void AddCompaniesListByCode( int code, List<string> companies)
        {
            // Delete any existing
            DeleteAuthorisedByCode( code);

            // A null list clears the user's links only, and nothing is inserted.
            if (companies == null)
            {
                return;
            }

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));

            // An empty list means the INSERT copies every row in Companies not already linked.
            var companiesString = "WHERE NOT EXISTS (SELECT 1 FROM Link_CMP2SKP WHERE LC2SKP_SKP_Code = @code AND LC2SKP_CMP_Code = CMP_Code)" + (companies.Count == 0
                ? ""
                : " AND CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) + ")");

            // Formulate query
            string query = @"INSERT INTO Link_CMP2SKP (LC2SKP_CMP_Code, LC2SKP_SKP_Code) SELECT CMP_Code, @code FROM Companies " + companiesString;
            // The delete was limited to the user's companies, so links kept in other companies are
            // skipped rather than inserted again.
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Deletes the code's links only where the company is among those that isys_UserCompanies
        /// returns for the current iTime user name.
        /// </summary>
        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));
            parameterList.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));
            string whereClause = "WHERE LC2SKP_SKP_Code = @code AND LC2SKP_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKPDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
        /// <summary>
        /// liveCompaniesSql is placed as SQL text inside NOT IN (...) and must yield company codes.
        /// Every link to a company outside that set is removed, with no user filter.
        /// </summary>
        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            string whereClause = "WHERE LC2SKP_CMP_Code NOT IN (" + liveCompaniesSql +")";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKPDTO>(null, null, null, whereClause, null);
        }

        /// <summary>
        /// Returns the company's links ordered by LC2SKP_SKP_Code.
        /// </summary>
        public List<Link_CMP2SKP> GetListAllForCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2SKP_CMP_Code = @company ORDER BY LC2SKP_SKP_Code ASC";

            return (List<Link_CMP2SKP>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2SKPDTO>(null, null, whereClause, null, parameterList.ToArray()).Wrap<Link_CMP2SKPDTO>();
        }
        /// <summary>
        /// DeleteByCompany removes all of the company's links, not only the user's, and then rows
        /// are copied from [Sick Paid]. A null list leaves none. An empty list links every SKP_Code
        /// there. Listed codes that are not in the table add nothing.
        /// </summary>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Delete any existing
            DeleteByCompany(company);

            if (codes == null)
            {
                return;
            }

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));

            var codesString = codes.Count == 0
                ? ""
                : "WHERE SKP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

            // Formulate query
            string query = @"INSERT INTO Link_CMP2SKP (LC2SKP_CMP_Code, LC2SKP_SKP_Code) SELECT @company, SKP_Code FROM [Sick Paid] " + codesString;
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Removes every link for the company, whatever the code or user.
        /// </summary>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2SKP_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKPDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
    }
}
