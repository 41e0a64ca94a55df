/*
 * Maintains the Link_CMP2TEM table, which joins company codes to template IDs, through a single
 * lazily created repository instance. Writes follow a delete-then-insert order. The template-side
 * method removes one ID's links within the configured user's companies before inserting from
 * Companies. The company-side method removes every link of that company before inserting from
 * Templates. A read returns one company's links sorted by template ID, and a tidy delete removes
 * links to companies not in an SQL set the caller provides.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_CMP2TEMRepository : ILink_CMP2TEMRepository
    {
        /// <summary>
        /// Guards creation of the first instance only; later reads of Instance never take this
        /// lock.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Declared volatile so the unlocked first null check cannot observe a half-built object.
        /// </summary>
        private static volatile ILink_CMP2TEMRepository instance;

        /// <summary>
        /// The private constructor forces all access through Instance.
        /// </summary>
        private Link_CMP2TEMRepository() { }

        public static ILink_CMP2TEMRepository Instance
        {
            get
            {
                // This is double-checked locking. Only a caller that finds null pays for the lock,
                // and the second check stops a waiting thread from creating a second repository.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2TEMRepository();
                        }
                    }
                }

                return instance;
            }
            // The setter replaces the shared repository without locking. Setting null lets the
            // getter create a fresh one on the next read.
            set =>instance = value;
        }

        /// <summary>
        /// The template ID is an int here, while AddCodesListByCompany takes IDs as strings. A null
        /// list performs only the delete. An empty list omits the WHERE, so the template is linked
        /// to every company in Companies.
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
                // Serves as the constant LC2TEM_TEM_ID value for each row produced by the SELECT.
                parameters.Add(new DataParameter("code", code));

                // create sql
                string inList = companies.Count == 0 ? "" : $"WHERE CMP_Code IN ({GeneralHelper.GetSQLStringInListFromList(companies, true)})";
                // The rows come from Companies, so each listed code that has no company row is
                // silently dropped.
                string sql = $@"INSERT INTO Link_CMP2TEM (LC2TEM_CMP_Code, LC2TEM_TEM_ID)
                                SELECT CMP_Code, @code FROM Companies {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        /// <summary>
        /// Limited to welrobex_UserCompanies for the configured iTime user, so links to other
        /// companies survive.
        /// </summary>
        public void DeleteAuthorisedByCode(int code)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // The scope of the delete depends on the user name held in settings at call time, not
            // on any caller argument.
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()));

            // create where
            string where = @"WHERE LC2TEM_TEM_ID = @code 
                             AND LC2TEM_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2TEMDTO>(customSQLString:where, parameters:parameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The caller's text becomes the body of NOT IN unchanged and must be SQL returning
            // company codes. Links for any company outside that result go, whatever their
            // template.
            string where = $"WHERE LC2TEM_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2TEMDTO>(customSQLString: where);
        }

        public List<Link_CMP2TEM> GetListAllForCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            // get
            string where = "WHERE LC2TEM_CMP_Code = @company ORDER BY LC2TEM_TEM_ID ASC";
            // The sort order is part of the WHERE string, giving links ordered by template ID.
            List<Link_CMP2TEMDTO> data = DataLayer.GetDataLayer.GetObjectList<Link_CMP2TEMDTO>(customSQLString: where, parameters: parameters.ToArray());

            // Wrap maps the DTO list to Link_CMP2TEM business objects.
            return data.Wrap();
        }

        /// <summary>
        /// The delete covers every link of the company. Null codes therefore leaves none, and an
        /// empty list links the company to all templates.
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
                string inList = codes.Count == 0 ? "" : $"WHERE TEM_Id IN ({GeneralHelper.GetSQLStringInListFromList(codes, true)})";
                // Inserts only IDs that exist in Templates. The company code is used as given,
                // without a lookup in Companies.
                string sql = $@"INSERT INTO Link_CMP2TEM (LC2TEM_CMP_Code, LC2TEM_TEM_ID)
                                SELECT @company, TEM_Id FROM Templates {inList}";

                // run
                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

        public void DeleteByCompany(string company)
        {
            // parameters
            List<DataParameter> parameters = new List<DataParameter>();
            // Company is the only filter, so every template link for it is removed.
            parameters.Add(new DataParameter("company", company));

            // create where
            string where = "WHERE LC2TEM_CMP_Code = @company";

            // delete
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2TEMDTO>(customSQLString: where, parameters: parameters.ToArray());
        }
    }
}
