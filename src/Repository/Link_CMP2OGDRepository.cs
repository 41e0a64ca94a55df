using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Linq;
using iTimeLanguage;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the links between companies and overtime group days, stored in
    /// Link_CMP2OGD. Unlike the other link repositories, the code here is a string.
    /// </summary>
    public sealed class Link_CMP2OGDRepository : ILink_CMP2OGDRepository
    {
        private static object syncRoot = new Object();
        private static volatile ILink_CMP2OGDRepository instance;

        private Link_CMP2OGDRepository()
        {
        }

        public static ILink_CMP2OGDRepository Instance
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
                            instance = new Link_CMP2OGDRepository();
                        }
                    }
                }

                return instance;
            }

            // Lets callers replace the shared instance with any ILink_CMP2OGDRepository, bypassing
            // the lazy creation.
            set { instance = value; }
        }

        /// <summary>Add a list of permitted companies for a specific code</summary>
        /// <param name="code">the code you want permitted companies for</param>
        /// <param name="companies">a list of permitted companies</param>
        public void AddCompaniesListByCode(string code, List<string> companies)
        {
            // The existing links are removed first, so the call replaces rather than adds. That
            // delete only touches companies returned by welrobex_UserCompanies for the current
            // user.
            DeleteAuthorisedByCode(code);
            // A null list leaves the group day with no links among the user's companies. An empty
            // list adds no company filter, so every company not already linked gets linked.
            if (companies != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("code", code));

                // For speed just do an insert with select for all them at once
                string companiesInSQL = "WHERE CMP_Code NOT IN (SELECT LC2O_CMP_Code FROM Link_CMP2OGD WHERE LC2O_OGD_Code = @code)" + (companies.Count == 0 ? "" : " AND CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies, true) + ")");
                // Only companies that exist in Companies are inserted, so unknown codes in the
                // list are silently dropped.
                string insertSql = "INSERT INTO Link_CMP2OGD (LC2O_CMP_Code, LC2O_OGD_Code) SELECT CMP_Code, @code FROM Companies " + companiesInSQL;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all permitted companies for this code</summary>
        /// <param name="code">the code you don't want permitted companies for</param>
        public void DeleteAuthorisedByCode(string code)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("code", code), new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()) };
            // Links for companies outside the user's own set are kept.
            string thisQuery = "WHERE LC2O_OGD_Code = @code AND LC2O_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGDDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql is pasted in as a subquery or list, so it must be valid SQL that
            // yields company codes. Every link whose company is not in it is deleted, for all
            // users.
            string thisQuery = "WHERE LC2O_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGDDTO>(null, null, null, thisQuery, null);
        }

        /// <summary>return a list of Link_CMP2OGD for supplied company</summary>
        /// <param name="company">the code for the permitted companies you want to see</param>
        public List<Link_CMP2OGD> GetListAllForCompany(string company)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company) };
            string thisQuery = "WHERE LC2O_CMP_Code = @company" +
            " ORDER BY LC2O_OGD_Code ASC";
            return (List<Link_CMP2OGD>)ExtensionMethods.Wrap<Link_CMP2OGDDTO>(DataLayer.GetDataLayer.GetObjectList<Link_CMP2OGDDTO>(null, null, thisQuery, null, opParameters.ToArray()));
        }

        /// <summary>Add a list of codes for a specific company</summary>
        /// <param name="company">the company you want the codes for</param>
        /// <param name="codes">a list of codes</param>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Removes every group day link for this company, whoever the user is, before the new
            // set is inserted.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("company", company));

                // An empty list adds no WHERE, so every overtime group day is linked. The table
                // name holds spaces and needs its brackets.
                string codeSql = codes.Count == 0 ? "" : "WHERE OGD_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";
                string insertSql = "INSERT INTO Link_CMP2OGD (LC2O_CMP_Code, LC2O_OGD_Code) SELECT @company, OGD_Code FROM [Overtime Group Day] " + codeSql;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all codes for this company</summary>
        /// <param name="company">the company you want deleting all codes for</param>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company) };
            string thisQuery = "WHERE LC2O_CMP_Code = @company";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGDDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }
    }
}
