using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the links between companies and lookups, stored in Link_CMP2LOOK.
    /// The per-company calls are narrowed to one lookup type.
    /// </summary>
    public sealed class Link_CMP2LOOKRepository : ILink_CMP2LOOKRepository
    {
        private static object syncRoot = new Object();
        private static volatile ILink_CMP2LOOKRepository instance;

        private Link_CMP2LOOKRepository()
        {
        }

        public static ILink_CMP2LOOKRepository Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both passed the outer check from each
                // creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2LOOKRepository();
                        }
                    }
                }

                return instance;
            }

            // Lets callers replace the shared instance with any ILink_CMP2LOOKRepository,
            // bypassing the lazy creation.
            set { instance = value; }
        }

        /// <summary>Add a list of permitted companies for a specific code</summary>
        /// <param name="code">the code you want permitted companies for</param>
        /// <param name="companies">a list of permitted companies</param>
        public void AddCompaniesListByCode(int code, List<string> companies)
        {
            // The existing links are removed first, so the call replaces rather than adds. That
            // delete only touches companies returned by welrobex_UserCompanies for the current
            // user.
            DeleteAuthorisedByCode(code);
            // A null list leaves the lookup with no links among the user's companies. An empty
            // list adds no WHERE, so every company gets linked.
            if (companies != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("code", code));

                // For speed just do an insert with select for all them at once
                string companiesInSQL = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";
                string insertSql = "INSERT INTO Link_CMP2LOOK (LC2LK_CMP_Code, LC2LK_Look_Code) SELECT CMP_Code, @code FROM Companies " + companiesInSQL;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all permitted companies for this code</summary>
        /// <param name="code">the code you don't want permitted companies for</param>
        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("code", code), new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()) };
            // Links for companies outside the user's own set are kept.
            string thisQuery = "WHERE LC2LK_Look_Code = @code AND LC2LK_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2LOOKDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql is pasted in as a subquery or list, so it must be valid SQL that
            // yields company codes. Every link whose company is not in it is deleted, for all
            // users.
            string thisQuery = "WHERE LC2LK_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2LOOKDTO>(null, null, null, thisQuery, null);
        }

        /// <summary>return a list of Link_CMP2LOOK for supplied company</summary>
        /// <param name="company">the code for the permitted companies you want to see</param>
        public List<Link_CMP2LOOK> GetListAllForCompanyAndType(string company, string type)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company), new DataParameter("type", type) };
            // The link table holds no type, so the type is found by matching the lookup code
            // against Lookups. Links whose code has no Lookups row are never returned.
            string thisQuery = "WHERE LC2LK_CMP_Code = @company AND EXISTS (SELECT Look_Code FROM Lookups WHERE LOOK_Type = @type AND Look_Code = LC2LK_Look_Code)" +
            " ORDER BY LC2LK_Look_Code ASC";
            return (List<Link_CMP2LOOK>)ExtensionMethods.Wrap<Link_CMP2LOOKDTO>(DataLayer.GetDataLayer.GetObjectList<Link_CMP2LOOKDTO>(null, null, thisQuery, null, opParameters.ToArray()));
        }

        /// <summary>Add a list of codes for a specific company</summary>
        /// <param name="company">the company you want the codes for</param>
        /// <param name="codes">a list of codes</param>
        public void AddCodesListByCompanyAndType(string company, string type, List<string> codes)
        {
            // Only this company's links to lookups of the given type are removed, so links of
            // other types survive the replace.
            DeleteByCompanyAndType(company, type);
            if (codes != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("company", company));
                opParameters.Add(new DataParameter("type", type));

                // Not bothering to do a wrap of in(@param) here as probably will only be used in updates
                // and will go through a relativley small number of items.
                string codeSql = codes.Count == 0 ? "" : "AND Look_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";
                string insertSql = "INSERT INTO Link_CMP2LOOK (LC2LK_CMP_Code, LC2LK_Look_Code) SELECT @company, Look_Code FROM Lookups WHERE LOOK_Type = @type " + codeSql;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all codes for this company</summary>
        /// <param name="company">the company you want deleting all codes for</param>
        public void DeleteByCompanyAndType(string company, string type)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company), new DataParameter("type", type) };
            // Uses the same type match as the read, so the delete and the read cover the same
            // rows.
            string thisQuery = "WHERE LC2LK_CMP_Code = @company AND EXISTS (SELECT Look_Code FROM Lookups WHERE LOOK_Type = @type AND Look_Code = LC2LK_Look_Code)";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2LOOKDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }
    }
}
