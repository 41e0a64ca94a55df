/*
 * Keeps the Link_CMP2SKT table, which pairs company codes with sick-type codes, in step with lists
 * supplied by callers, through one lazily created shared instance. Both Add methods delete and
 * then insert. AddCompaniesListByCode first clears one code's links for the companies the
 * configured user may see, and AddCodesListByCompany first clears every link of one company. Each
 * then runs a single INSERT ... SELECT. GetListAllForCompany reads the links back, and
 * DeleteTidyNonLiveCompanies removes links whose company falls outside an SQL set given by the
 * caller.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_CMP2SKTRepository : ILink_CMP2SKTRepository
    {
        /// <summary>
        /// Lock object taken only while the first instance is built, so two threads that reach the
        /// getter together create a single repository.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Marked volatile so a thread that reads a non-null reference outside the lock sees a
        /// fully constructed object.
        /// </summary>
        private static volatile ILink_CMP2SKTRepository instance;

        /// <summary>
        /// The constructor is private, so Instance and its setter are the only way to obtain a
        /// repository.
        /// </summary>
        private Link_CMP2SKTRepository() { }

        public static ILink_CMP2SKTRepository Instance
        {
            get
            {
                // The outer check skips the lock once an instance exists. The inner check handles
                // the thread that lost the race: if threads A and B both see null, A creates the
                // object, and B then finds it set and returns A's object.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2SKTRepository();
                        }
                    }
                }

                return instance;
            }
            // The setter swaps in any implementation of the interface without taking the lock.
            // Assigning null makes the next get build a new repository.
            set =>instance = value;
        }

        /// <summary>
        /// If companies is null, the method only deletes. If the list is empty, inList is blank, so
        /// the SELECT has no WHERE and every row of Companies is linked to code.
        /// </summary>
        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // remove existing authorised
            DeleteAuthorisedByCode(code);

            // add new
            if (companies != null)
            {
                // parameters
                List<DataParameter> parameters = new List<DataParameter>();
                // The same parameter is the constant second column of the SELECT, so each selected
                // company row becomes one (company, code) link.
                parameters.Add(new DataParameter("code", code));

                // create sql
                string inList = companies.Count == 0 ? "" : $"WHERE CMP_Code IN ({GeneralHelper.GetSQLStringInListFromList(companies, true)})";
                // Company codes come from the Companies table rather than from the list itself, so
                // a listed code with no matching company adds nothing.
                string sql = $@"INSERT INTO Link_CMP2SKT (LC2SKT_CMP_Code, LC2SKT_SKT_Code)
                                SELECT CMP_Code, @code FROM Companies {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        /// <summary>
        /// Limited to companies returned by welrobex_UserCompanies for the configured iTime user.
        /// Links to companies outside that set are left in place.
        /// </summary>
        public void DeleteAuthorisedByCode(int code)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // The username is read from settings on every call, so changing that setting changes
            // which links the delete may touch.
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // create where
            string where = @"WHERE LC2SKT_SKT_Code = @code
                             AND LC2SKT_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKTDTO>(customSQLString:where, parameters:parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument is placed verbatim inside NOT IN, so it must be SQL that yields company
            // codes. Every link whose company is not in that result is removed, for all sick
            // types.
            string where = $"WHERE LC2SKT_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKTDTO>(customSQLString: where);
        }

        public List<Link_CMP2SKT> GetListAllForCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // get
            string where = "WHERE LC2SKT_CMP_Code = @company ORDER BY LC2SKT_SKT_Code ASC";
            // The ORDER BY travels inside the custom WHERE string, so rows come back sorted by
            // sick-type code.
            List<Link_CMP2SKTDTO> data = DataLayer.GetDataLayer.GetObjectList<Link_CMP2SKTDTO>(customSQLString: where, parameters: parameters.ToArray());

            // Wrap turns the DTO rows into the business-layer Link_CMP2SKT objects the interface
            // returns.
            return data.Wrap();
        }

        /// <summary>
        /// Replaces all links for this company, not only authorised ones. Null codes leaves the
        /// company with no links. An empty list links it to every row of [Sick Types].
        /// </summary>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // remove existing authorised
            DeleteByCompany(company);

            // add new
            if (codes != null)
            {
                // parameters
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("company", company));

                // create sql
                string inList = codes.Count == 0 ? "" : $"WHERE SKT_Code IN ({GeneralHelper.GetSQLStringInListFromList(codes, true)})";
                // Only codes present in [Sick Types] produce rows. The company value comes
                // straight from the parameter and is not checked against Companies.
                string sql = $@"INSERT INTO Link_CMP2SKT (LC2SKT_CMP_Code, LC2SKT_SKT_Code)
                                SELECT @company, SKT_Code FROM [Sick Types] {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            // Filters on the company alone, so its links to every sick-type code are deleted.
            parameters.Add(new DataParameter("company", company));

            // create where
            string where = "WHERE LC2SKT_CMP_Code = @company";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2SKTDTO>(customSQLString: where, parameters: parameters.ToArray());
        }
    }
}
