/*
 * Keeps Link_CMP2SAL, where each row pairs a company code with an integer code held in
 * LC2SAL_SAL_Code. Callers reach it through the one object that Instance hands out. Both Add
 * methods delete first and then insert with a single INSERT ... SELECT: per code, the delete is
 * limited to the current user's companies; per company, it is not. The other methods list a
 * company's links, delete them, or drop links whose company falls outside a caller-given SQL set.
 * Every statement goes through DataLayer.GetDataLayer.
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
    /// The private constructor means instances come only from the Instance getter or from a value a
    /// caller assigns to it.
    /// </summary>
    public sealed class Link_CMP2SALRepository : ILink_CMP2SALRepository
    {
        /// <summary>
        /// Volatile, so a thread that reads a non-null reference outside the lock in the getter
        /// sees a fully built object.
        /// </summary>
        private static volatile ILink_CMP2SALRepository instance;
        private static object syncRoot = new Object();
        private Link_CMP2SALRepository() { }

        public static ILink_CMP2SALRepository Instance
        {
            get
            {
                // Double-checked creation: the lock is taken only while no instance exists, and
                // the inner check stops a second thread from making another one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2SALRepository();
                        }
                    }
                }
                return instance;
            }
            // Replaces the object returned by every later get. Setting null makes the next get
            // create a new one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Replaces the companies linked to an integer code. The delete only touches the user's
        /// companies, while the insert reads from the whole Companies table. A null list clears
        /// links only.
        /// </summary>
        public void AddCompaniesListByCode( int code, List<string> companies)
        {
            // Delete any existing
            DeleteAuthorisedByCode( code);

            if(companies == null)
            {
                return;
            }

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));

            // An empty list drops the WHERE clause. With companies A and B, an empty list inserts
            // (A, code) and (B, code), while ["B"] inserts only (B, code).
            var companiesString = companies.Count == 0
                ? ""
                : "WHERE CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";

            // Formulate query
            string query = @"INSERT INTO Link_CMP2SAL (LC2SAL_CMP_Code, LC2SAL_SAL_Code) SELECT CMP_Code, @code FROM Companies " + companiesString;
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Limits the delete to companies that isys_UserCompanies returns for the current iTime
        /// user name. Links in other companies remain.
        /// </summary>
        public void DeleteAuthorisedByCode(int code)
        {
            var parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));
            parameterList.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));
            string whereClause = "WHERE LC2SAL_SAL_Code = @code AND LC2SAL_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SALDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
        /// <summary>
        /// liveCompaniesSql becomes SQL text inside NOT IN (...) and must yield company codes.
        /// Every link to a company outside that set is deleted, for all users.
        /// </summary>
        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            string whereClause = "WHERE LC2SAL_CMP_Code NOT IN (" + liveCompaniesSql +")";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Link_CMP2SALDTO>(null, null, null, whereClause, null);
        }


        /// <summary>
        /// Returns the company's links ordered by LC2SAL_SAL_Code.
        /// </summary>
        public List<Link_CMP2SAL> GetListAllForCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2SAL_CMP_Code = @company ORDER BY LC2SAL_SAL_Code ASC";

            return (List<Link_CMP2SAL>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2SALDTO>(null, null, whereClause, null, parameterList.ToArray()).Wrap<Link_CMP2SALDTO>();
        }
        /// <summary>
        /// DeleteByCompany clears all of the company's links, with no user filter, before rows are
        /// copied from [Safety Equipment List]. A null list leaves none. An empty list links every
        /// SAL_Code in that table.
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
                : "WHERE SAL_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

            // Formulate query
            string query = @"INSERT INTO Link_CMP2SAL (LC2SAL_CMP_Code, LC2SAL_SAL_Code) SELECT @company, SAL_Code FROM [Safety Equipment List] " + codesString;
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Removes every link for the company, whatever the code or user.
        /// </summary>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2SAL_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SALDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
    }
}
