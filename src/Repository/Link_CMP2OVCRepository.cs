/*
 * Maintains the Link_CMP2OVC table, which links company codes to overtime category codes, through
 * one lazily created shared instance. Each Add method removes the current links on one side, then
 * inserts the new set with one INSERT ... SELECT, so calling it twice with the same list leaves
 * the same rows. Removal by category is limited to the current user's companies, while removal by
 * company clears every link of that company; reads and deletes use DataLayer with Link_CMP2OVCDTO.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeLanguage;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository class for the company to overtime categories links
    /// </summary>
	public sealed class Link_CMP2OVCRepository : ILink_CMP2OVCRepository
    {
        #region Singleton

        private Link_CMP2OVCRepository() { }

        public static ILink_CMP2OVCRepository Instance
        {
            get
            {
                // Double-checked locking: only the first callers take the lock, and the inner
                // check prevents a second construction by a thread that waited on it.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2OVCRepository();
                        }
                    }
                }
                return instance;
            }
            // Assigning a different ILink_CMP2OVCRepository redirects every later caller;
            // assigning null lets the next get rebuild the default.
            set { instance = value; }
        }

        private static volatile ILink_CMP2OVCRepository instance;
        private static object syncRoot = new object();

        #endregion

        #region ILink_CMP2OVCRepository Methods

        /// <summary>
        /// Attaches list of companies to a category
        /// </summary>
        /// <param name="code"></param>
        /// <param name="companies"></param>
        public void AddCompaniesListByCode(string code, List<string> companies)
        {
            // delete any existing
            DeleteAuthorisedByCode(code);

            // A null list stops after the delete, leaving this category with no links to the
            // user's companies.
            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>()
                {
                    new DataParameter("code", code, DataParameter.ParamDirection.Input)
                };
                // An empty list removes the WHERE clause so every company in Companies is linked;
                // a non-empty list inserts only those codes that exist in Companies.
                string inClause = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies) + ")";
                // The inserted companies are not checked against welrobex_UserCompanies.
                string sql =
                    $"INSERT INTO Link_CMP2OVC (LC2OVC_CMP_Code, LC2OVC_OVC_Code) " +
                    $"SELECT CMP_Code, @code " +
                    $"FROM Companies " +
                    $"{inClause}";

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
        }

		public void DeleteAuthorisedByCode(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));

            // Only links to companies returned by welrobex_UserCompanies for the current user are
            // removed. Links to other companies on this category stay.
            string whereClause = $"WHERE LC2OVC_OVC_Code = @code AND LC2OVC_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OVCDTO>(customSQLString: whereClause, parameters: dataParameters.ToArray());
        }

		/// <summary>
		/// Deletes all but the live companies
		/// </summary>
		/// <param name="liveCompaniesSql"></param>
		public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql must be SQL producing company codes, as it is placed verbatim in
            // NOT IN (...); any link whose company is outside that set is removed for every
            // category.
            string whereClause = $"WHERE LC2OVC_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OVCDTO>(customSQLString: whereClause);
        }

		/// <summary>
		/// Gets a list of links for the given company
		/// </summary>
		/// <returns></returns>
		public List<Link_CMP2OVC> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>() { new DataParameter("company", company) };
            // The ORDER BY is part of the custom where string, so links return sorted by OVC code
            // ascending.
            string whereClause = $"WHERE LC2OVC_CMP_Code = @company ORDER BY LC2OVC_OVC_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<Link_CMP2OVCDTO>(customSQLString: whereClause, parameters: parameters.ToArray()).Wrap();
        }

		/// <summary>
		/// Attaches list of categories to a company
		/// </summary>
		/// <param name="company"></param>
		/// <param name="codes"></param>
		public void AddCodesListByCompany(string company, List<string> codes)
        {
			// delete any existing
			DeleteByCompany(company);

            if (codes != null)
            {
                List<DataParameter> parameters = new List<DataParameter>()
                {
                    new DataParameter("company", company, DataParameter.ParamDirection.Input)
                };
                // With an empty list the company is linked to every row in [Overtime Categories];
                // listed codes missing from that table add nothing.
                string inClause = codes.Count == 0 ? "" : "WHERE OVC_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes) + ")";
                string sql =
                $"INSERT INTO Link_CMP2OVC (LC2OVC_CMP_Code, LC2OVC_OVC_Code) " +
                $"SELECT @company, OVC_Code " +
                $"FROM [Overtime Categories] " +
                $"{inClause}";                


                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
		}

		public void DeleteByCompany(string company)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            // No welrobex_UserCompanies filter here, so every category link of the company is
            // removed.
            string whereClause = $"WHERE LC2OVC_CMP_Code = @company";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OVCDTO>(customSQLString: whereClause, parameters: dataParameters.ToArray());
        }

		#endregion
	}
}
