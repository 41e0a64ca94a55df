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
    /// Singleton repository for the links between companies and medicals, stored in Link_CMP2MED.
    /// </summary>
    public sealed class Link_CMP2MEDRepository : ILink_CMP2MEDRepository
    {
        private static object syncRoot = new Object();
        private static volatile ILink_CMP2MEDRepository instance;

        private Link_CMP2MEDRepository()
        {
        }

        public static ILink_CMP2MEDRepository Instance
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
                            instance = new Link_CMP2MEDRepository();
                        }
                    }
                }

                return instance;
            }

            // Lets callers replace the shared instance with any ILink_CMP2MEDRepository, bypassing
            // the lazy creation.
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
            // A null list leaves the medical with no links among the user's companies. An empty
            // list adds no WHERE, so every company gets linked.
            if (companies != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("code", code));

                // For speed just do an insert with select for all them at once
                string companiesInSQL = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies, true) + ")";
                // Only companies that exist in Companies are inserted, so unknown codes in the
                // list are silently dropped.
                string insertSql = "INSERT INTO Link_CMP2MED (LC2MED_CMP_Code, LC2MED_MED_Code) SELECT CMP_Code, @code FROM Companies " + companiesInSQL;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all permitted companies for this code</summary>
        /// <param name="code">the code you don't want permitted companies for</param>
        public void DeleteAuthorisedByCode(int code)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("code", code), new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName()) };
            // Links for companies outside the user's own set are kept.
            string thisQuery = "WHERE LC2MED_MED_Code = @code AND LC2MED_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2MEDDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql is pasted in as a subquery or list, so it must be valid SQL that
            // yields company codes. Every link whose company is not in it is deleted, for all
            // users.
            string thisQuery = "WHERE LC2MED_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2MEDDTO>(null, null, null, thisQuery, null);
        }

        /// <summary>return a list of Link_CMP2MED for supplied company</summary>
        /// <param name="company">the code for the permitted companies you want to see</param>
        public List<Link_CMP2MED> GetListAllForCompany(string company)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company) };
            string thisQuery = "WHERE LC2MED_CMP_Code = @company" +
            " ORDER BY LC2MED_MED_Code ASC";
            return (List<Link_CMP2MED>)ExtensionMethods.Wrap<Link_CMP2MEDDTO>(DataLayer.GetDataLayer.GetObjectList<Link_CMP2MEDDTO>(null, null, thisQuery, null, opParameters.ToArray()));
        }

        /// <summary>Add a list of codes for a specific company</summary>
        /// <param name="company">the company you want the codes for</param>
        /// <param name="codes">a list of codes</param>
        public void AddCodesListByCompany(string company, List<string> codes)
        {
            // Removes every medical link for this company, whoever the user is, before the new set
            // is inserted.
            DeleteByCompany(company);
            if (codes != null)
            {
                List<DataParameter> opParameters = new List<DataParameter>();
                opParameters.Add(new DataParameter("company", company));

                // An empty list adds no WHERE, so every medical is linked. Codes not found in
                // Medicals are dropped.
                string codeSql = codes.Count == 0 ? "" : "WHERE MED_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";
                string insertSql = "INSERT INTO Link_CMP2MED (LC2MED_CMP_Code, LC2MED_MED_Code) SELECT @company, MED_Code FROM Medicals " + codeSql;
                DataLayer.GetDataLayer.ExecuteRawQuery(insertSql, opParameters.ToArray());
            }
        }

        /// <summary>Delete all codes for this company</summary>
        /// <param name="company">the company you want deleting all codes for</param>
        public void DeleteByCompany(string company)
        {
            List<DataParameter> opParameters = new List<DataParameter> { new DataParameter("company", company) };
            string thisQuery = "WHERE LC2MED_CMP_Code = @company";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2MEDDTO>(null, null, null, thisQuery, null, opParameters.ToArray());
        }
    }
}
