/*
 * Looks up self-service permission sets by id, by company or as a full list ordered by name, and
 * checks for duplicate names, all through the shared DataLayer. The company lookup reads the
 * company's SSPERMISSIONSET setting and, when one is present, resolves it through the id lookup on
 * the singleton instance.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_PermissionSetRepository : ISS_PermissionSetRepository
    {
        #region Singleton

        static object syncRoot = new object();
        private static volatile ISS_PermissionSetRepository instance;

        SS_PermissionSetRepository()
        {
        }

        /// <summary>
        /// Same double-checked singleton pattern. The setter also swaps the object that
        /// GetPermissionSetForCompany calls through.
        /// </summary>
        public static ISS_PermissionSetRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SS_PermissionSetRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        #endregion

        /// <summary>
        /// Returns the single set whose SPS_Id matches, wrapped as a business object.
        /// </summary>
        public SS_PermissionSet GetSSPermissionSetById(int id)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            string strWhere = "WHERE SPS_Id = @id";

            return DataLayer
                    .GetDataLayer
                    .GetObject<SS_PermissionSetDTO>(null, null, null, strWhere, null, paramList.ToArray())
                    .Wrap()
                    ;
        }

        /// <summary>
        /// A null company code stays null through ?.Trim(). A blank or missing setting returns
        /// null. A setting of "7" loads set 7, while a non-numeric value makes Convert.ToInt32
        /// throw a FormatException.
        /// </summary>
        public SS_PermissionSet GetPermissionSetForCompany(string companyCode)
        {
            var ssPermissionSet = Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(companyCode?.Trim(), ADMINSettingEnabled.SSPERMISSIONSET);

            if (!string.IsNullOrWhiteSpace(ssPermissionSet))
            {
                // Calls through the static instance field rather than this, so a replacement
                // assigned through Instance performs the lookup.
                return instance.GetSSPermissionSetById(Convert.ToInt32(ssPermissionSet));
            }
            return null;
        }

        public List<SS_PermissionSet> GetListSSPermissionSet()
        {
            string otFilter = "ORDER BY SPS_Name ASC";

            return DataLayer
                 .GetDataLayer
                 .GetObjectList<SS_PermissionSetDTO>(null, null, otFilter)
                 .Wrap()
                 ;
        }

        /// <summary>
        /// Counts sets with the same name but a different SPS_Id. Saving set 5 under the name it
        /// already has is therefore not a clash, while another set already holding that name makes
        /// the result true.
        /// </summary>
        public bool CheckSS_PermissionSetNameExists(int id, string name)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            paramList.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            string otFilter = "WHERE SPS_Id <> @id AND SPS_Name = @name";

            var count = DataLayer.GetDataLayer.GetCount<SS_PermissionSetDTO>(null, otFilter, null, paramList.ToArray());
            if (count != 0)
                return true;

            return false;
        }
    }
}
