using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for overtime categories. Callers reach it through Instance so the
    /// setter can swap in another implementation, for example in tests.
    /// </summary>
    public sealed class OvertimeCategoriesRepository : IOvertimeCategoriesRepository
    {
        #region Fields
        private static object syncRoot = new object();
        private static volatile IOvertimeCategoriesRepository instance;
        #endregion

        #region Constructor / Destructor
        private OvertimeCategoriesRepository()
        {
        }
        #endregion

        #region Properties
        public static IOvertimeCategoriesRepository Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once created, and the
                // inner check stops two threads that both saw null from each building an instance.
                // The field is volatile so a second thread never sees a half-built instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new OvertimeCategoriesRepository();
                        }
                    }
                }

                return instance;
            }

            // Replaces the shared instance for every caller. Setting null makes the next get build
            // a fresh repository.
            set
            {
                instance = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Checks if a overtime category with the supplied code exists in the table.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>True if it exists, False otherwise.</returns>
        public bool CheckOvertimeCategoriesCodeExists(string code)
        {
            OvertimeCategories OvertimeCategory = new OvertimeCategories(code);
            return OvertimeCategory.HasData();
        }

        /// <summary>
        /// Checks if a overtime category with the supplied name exists in the table.
        /// </summary>
        /// <param name="code">The code that the name should belong to.</param>
        /// <param name="name">The name.</param>
        /// <returns>True if it exists, False otherwise.</returns>
        public bool CheckOvertimeCategoriesNameExists(string code, string name)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("code", code));
            dataParams.Add(new DataParameter("name", name));

            // Excludes the category's own code, so renaming a category to its current name is not
            // reported as a clash with itself.
            string filter = "WHERE OVC_Code <> @code AND OVC_Name = @name";

            int count = DataLayer.GetDataLayer.GetCount<OvertimeCategoriesDTO>(null, filter, null, dataParams.ToArray());

            if (count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the list of overtime categories for the current user.
        /// </summary>
        /// <returns>Returns the list of overtime categories for the current user.</returns>
        public List<OvertimeCategories> GetListOvertimeCategoriesForCurrentUser()
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName()));

            // Only categories linked to at least one company the current user can see are
            // returned. A category linked to none never appears here, even though it appears in
            // GetListAllOvertimeCategories.
            string SQL = "SELECT * FROM [Overtime Categories] " +
                "WHERE EXISTS (SELECT LC2OVC_OVC_Code FROM Link_CMP2OVC INNER JOIN dbo.welrobex_UserCompanies(@userName) CMP " +
                "ON CMP.CMP_Code = LC2OVC_CMP_Code WHERE LC2OVC_OVC_Code = OVC_Code) ORDER BY OVC_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeCategoriesDTO>(null, SQL, null, dataParams.ToArray()).Wrap();
        }

        /// <summary>
        /// Get the list of all Overtime Categories.
        /// </summary>
        /// <returns>Returns the list of all Overtime Categories.</returns>
        public List<OvertimeCategories> GetListAllOvertimeCategories()
        {
            string SQL = "ORDER BY OVC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<OvertimeCategoriesDTO>(null, null, SQL).Wrap();
        }

        /// <summary>
        /// Get the list of all Overtime Categories that belong to a company.
        /// </summary>
        /// <returns>Returns the list of all Overtime Categories that belong to a company.</returns>
        public List<OvertimeCategories> GetListAllOvertimeCategoriesForCompany(string companyCode)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            // Trim throws if companyCode is null. Trailing spaces are removed before the equality
            // match on the link table.
            dataParams.Add(new DataParameter("cmpCode", companyCode.Trim()));

            List<JoinParameters> joinParams = new List<JoinParameters>();
            joinParams.Add(new JoinParameters("Overtime Categories", "OVC_Code", "Link_CMP2OVC", "LC2OVC_OVC_Code", JoinParameters.JoinType.InnerJoin));

            string filter = "WHERE [Link_CMP2OVC].LC2OVC_CMP_Code = @cmpCode";

            return DataLayer.GetDataLayer.GetObjectListJoin<OvertimeCategoriesDTO>(null, null, filter, joinParams, null, dataParams.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns the OVC_Apportion value of the category used by the Overtime Daily record whose
        /// OTD_Code is txntype. The mode parameter is added but the SQL does not reference it. An
        /// unknown code gives an empty list.
        /// </summary>
        public List<OvertimeCategories> AllowApportionment(int mode, string txntype)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("mode", mode));
            dataParams.Add(new DataParameter("txntype", txntype));

            string SQL = "SELECT OVC_Apportion FROM [Overtime Categories]  " +
                "INNER JOIN [Overtime Daily] ON OTD_OVC_Code = OVC_Code WHERE OTD_Code = @txntype";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeCategoriesDTO>(null, SQL, null, dataParams.ToArray()).Wrap();
        }
        #endregion

    }
}
