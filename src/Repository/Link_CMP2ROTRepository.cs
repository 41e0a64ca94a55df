/*
 * Keeps the Link_CMP2ROT table, where each row pairs a company code (LC2R_CMP_Code) with a rota
 * code (LC2R_ROT_Code). Callers reach it through the one shared object that Instance hands out.
 * The two Add methods replace links: they first delete the current links on one side, then insert
 * a new set with a single INSERT ... SELECT, so the delete has to run first. Every statement goes
 * through DataLayer.GetDataLayer, and values are passed as named parameters. The other methods
 * read the links of one rota or one company, point links at a new rota code, clear links of rotas
 * that share a parent, and drop links to companies outside a caller-given set.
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
    /// The constructor is private, so the only instance that exists is the one created in the
    /// Instance getter, unless a caller assigns another one through the setter.
    /// </summary>
    public sealed class Link_CMP2ROTRepository : ILink_CMP2ROTRepository
    {
        /// <summary>
        /// Volatile, so a thread that reads a non-null reference outside the lock in the getter
        /// below sees a fully built object.
        /// </summary>
        private static volatile ILink_CMP2ROTRepository instance;
        /// <summary>
        /// Lock object that makes creation of the first instance run one thread at a time.
        /// </summary>
        private static object syncRoot = new Object();
        private Link_CMP2ROTRepository() { }

        public static ILink_CMP2ROTRepository Instance
        {
            get
            {
                // The outer check skips the lock once an instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2ROTRepository();
                        }
                    }
                }
                return instance;
            }
            // Assigning replaces the object that every later get returns. Assigning null makes the
            // next get create a new Link_CMP2ROTRepository.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Replaces the companies linked to a rota code. The delete only touches the current user's
        /// companies, but the insert reads from the whole Companies table.
        /// </summary>
        public void AddCompaniesListByCode( string code, List<string> companies)
        {
            // Delete any existing
            DeleteAuthorisedByCode( code);

            // A null list clears links only: the delete above has already run, and nothing is
            // inserted.
            if (companies == null)
            {
                return;
            }

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));

            // An empty list drops the WHERE clause. With companies A, B and C in Companies, an
            // empty list inserts (A, code), (B, code) and (C, code), while ["A"] inserts only (A,
            // code). A listed code that is not in Companies produces no row.
            var companiesString = companies.Count == 0 
                ? "" 
                : "WHERE CMP_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(companies, true) +")";

            // Formulate query
            string query = @"INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) SELECT CMP_Code, @code FROM Companies " + companiesString;
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Removes the rota's links only for companies that isys_UserCompanies returns for the user
        /// name from iTimeSettingsHelper, so links in other companies stay.
        /// </summary>
        public void DeleteAuthorisedByCode(string code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));
            parameterList.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));
            string whereClause = "WHERE LC2R_ROT_Code = @code AND LC2R_CMP_Code IN (SELECT CMP_Code FROM isys_UserCompanies(@username))";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2ROTDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
        /// <summary>
        /// Deletes the links of every rota whose ROT_RotationParentRota equals code. The &lt;&gt;
        /// test keeps the links of the rota whose own code is code. For example, with R (parent R),
        /// R2 (parent R) and R3 (parent R), the links of R2 and R3 are removed and R keeps its
        /// links.
        /// </summary>
        public void DeleteByMultiParentRotaCodeExcludingParent(string code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));
            string whereClause = "WHERE LC2R_ROT_Code IN (SELECT ROT_Code FROM Rotas WHERE ROT_RotationParentRota = @code AND ROT_Code <> @code)";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Link_CMP2ROTDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }
        /// <summary>
        /// Returns the rota's links sorted by company code. The DTO list goes through Wrap, and the
        /// result is cast to List&lt;Link_CMP2ROT&gt;.
        /// </summary>
        public List<Link_CMP2ROT> GetListLink_CMP2ROTForRotaCode(string code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code));
            string whereClause = "WHERE LC2R_ROT_Code = @code ORDER BY LC2R_CMP_Code ASC";

            return (List<Link_CMP2ROT>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2ROTDTO>(null, null, whereClause, null, parameterList.ToArray()).Wrap<Link_CMP2ROTDTO>();
        }
        /// <summary>
        /// liveCompaniesSql is placed as SQL text inside NOT IN (...), so it must be a list or a
        /// subquery that yields company codes. Every link whose company is outside that set is
        /// deleted, for every rota and with no user filter.
        /// </summary>
        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            string whereClause = "WHERE LC2R_CMP_Code NOT IN (" + liveCompaniesSql +")";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Link_CMP2ROTDTO>(null, null, null, whereClause, null);
        }
        /// <summary>
        /// Moves every link from oldRotaCode to newRotaCode, across all companies and with no user
        /// filter.
        /// </summary>
        public void UpdateLink_CMP2ROTChangeRotaCode(string oldRotaCode, string newRotaCode)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("oldRotaCode", oldRotaCode));
            parameterList.Add(new DataParameter("newRotaCode", newRotaCode));

            string query = @"UPDATE [Link_CMP2ROT] SET LC2R_ROT_Code = @newRotaCode WHERE LC2R_ROT_Code = @oldRotaCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }

        public List<Link_CMP2ROT> GetListAllForCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2R_CMP_Code = @company ORDER BY LC2R_ROT_Code ASC";

            return (List<Link_CMP2ROT>)DataLayer.GetDataLayer.GetObjectList<Link_CMP2ROTDTO>(null, null, whereClause, null, parameterList.ToArray()).Wrap<Link_CMP2ROTDTO>();
        }
        /// <summary>
        /// Replaces the rotas linked to one company. DeleteByCompany removes all of the company's
        /// links, not just those the user can see, and then rotas are copied from Rotas. A null
        /// list leaves the company with no links. An empty list links every rota in Rotas.
        /// </summary>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Delete any existing
            DeleteByCompany(company);

            if(codes == null)
            {
                return;
            }

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));

            var codesString = codes.Count == 0
                ? ""
                : "WHERE ROT_Code IN (" + iTimeBusinessLayer.Helper.GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

            // Formulate query
            string query = @"INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) SELECT @company, ROT_Code FROM Rotas " + codesString;
            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameterList.ToArray());
        }
        /// <summary>
        /// Removes every link for the company, whatever the rota or user.
        /// </summary>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company));
            string whereClause = "WHERE LC2R_CMP_Code = @company";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2ROTDTO>(null, null, null, whereClause, null, parameterList.ToArray());
        }

    }
}
