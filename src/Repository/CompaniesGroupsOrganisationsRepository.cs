/*
 * Lists the companies the current user may see, together with their company group and
 * organisation, by joining Companies through two link tables to Company_Group and Organisation. An
 * empty user name or the all-employees flag returns every company. Other users get companies
 * granted in User Permissions plus any rows matched by a filter text that a stored procedure
 * returns. A second method turns that list into a quoted, comma-separated string of company codes.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository
{
    public sealed class CompaniesGroupsOrganisationsRepository : ICompaniesGroupsOrganisationsRepository
    {
        #region Singleton Implementation
        private static volatile ICompaniesGroupsOrganisationsRepository instance;
        private static object syncRoot = new Object();
        public static ICompaniesGroupsOrganisationsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CompaniesGroupsOrganisationsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }
        #endregion

        private CompaniesGroupsOrganisationsRepository()
        {
        }

        public List<CompaniesGroupsOrganisations> GetListAuthorisedNoCMPForUserName()
        {

            // When cl is true, no per-user filtering is applied.
            bool cl = false;

            var uname = iTimeSettingsHelper.GetiTimeUserName();
            // An empty user name is treated as unrestricted, while a named user with no Users
            // record stays restricted.
            if (uname == "")
            {
                cl = true;
            }
            else
            {
                Users cu = new Users(uname);
                if (cu.HasData())
                {
                    if (cu.AllEmployees) cl = true;
                }
            }

            // Left joins keep companies that have no group or organisation; their group and
            // organisation columns come back null.
            List<JoinParameters> objJoinParameters = new List<JoinParameters>();
            objJoinParameters.Add(new JoinParameters("Companies", "CMP_Code", "Link_CMP2CGR", "LC2CGR_CMP_Code", 
                JoinParameters.JoinType.LeftJoin));
            objJoinParameters.Add(new JoinParameters("Link_CMP2CGR", "LC2CGR_CGR_ID", "Link_ORG2CGR", "LO2C_CGR_ID", 
                JoinParameters.JoinType.LeftJoin));
            objJoinParameters.Add(new JoinParameters("Link_ORG2CGR", "LO2C_CGR_ID", "Company_Group", "CGR_ID", 
                JoinParameters.JoinType.LeftJoin));

            objJoinParameters.Add(new JoinParameters("Link_ORG2CGR", "LO2C_ORG_ID", "Organisation", "ORG_ID", 
                JoinParameters.JoinType.LeftJoin));

            if (cl)
            {
                string strOrderBy1 = "ORDER BY ORG_ID ASC, CGR_Name ASC, CMP_Name ASC";

                return DataLayer.GetDataLayer.GetObjectListJoin<CompaniesGroupsOrganisationsDTO>
                    (null, null, strOrderBy1, objJoinParameters, null, new DataParameter[] { }).Wrap();
            }
            // The padded string is the starting value of the InputOutput parameter, whose returned
            // value replaces strFilter below.
            var strFilter = new string(' ', 8000);
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("username", uname));
            objParameterList.Add(new DataParameter("Sql", strFilter, DataParameter.ParamDirection.InputOutput));

            // The value at index 0 of the returned parameter array is taken as the filter text.
            strFilter = DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_Companies_NoCMP", objParameterList.ToArray())[0].Value.ToString();

            // The procedure's text is concatenated into the clause after OR, so a company is
            // listed if a CMP permission row exists for the user or that text matches. The ORDER
            // BY is appended to the same string.
            string strWhereClause = "WHERE EXISTS (SELECT USP_Code FROM [User Permissions] WHERE USP_Code = CMP_Code AND USP_Name = @username AND USP_Type = 'CMP') OR "
                + strFilter + " ORDER BY ORG_ID ASC, CGR_Name ASC, CMP_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<CompaniesGroupsOrganisationsDTO>
                (null, null, strWhereClause, objJoinParameters, null, objParameterList.ToArray()).Wrap();
        }

        public string GetAuthorisedINListNoCMPForUserName()
        {
            var alist = "";
            // Goes through Instance rather than this object, so a replacement assigned to Instance
            // supplies the list.
            foreach (CompaniesGroupsOrganisations cgo in Instance.GetListAuthorisedNoCMPForUserName())
            {
                // Each code is wrapped in single quotes with embedded quotes doubled. For example,
                // codes A1 and O'B give 'A1','O''B'; an empty list gives an empty string.
                alist += (alist == "" ? "" : ",") + "'" + cgo.data.CMP_Code.Replace("'", "''") + "'";
            }
            return alist;
        }
    }
}
