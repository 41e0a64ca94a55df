/*
 * Keeps the Link_CMP2OGS table, which pairs company codes with overtime group shift codes, in line
 * with lists chosen elsewhere, through one lazily created shared instance. Each Add method first
 * deletes the existing links on one side and then inserts fresh rows with a single INSERT ...
 * SELECT, so the stored set is replaced rather than merged. Deleting by code clears only the
 * current user's companies, while deleting by company clears every link for that company.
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
    /// Repository class for the company to overtime group pattern links
    /// </summary>
	public sealed class Link_CMP2OGSRepository : ILink_CMP2OGSRepository
    {
        #region Singleton

        private Link_CMP2OGSRepository() { }

        public static ILink_CMP2OGSRepository Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once an instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2OGSRepository();
                        }
                    }
                }
                return instance;
            }
            // Any ILink_CMP2OGSRepository can be assigned here; assigning null makes the next get
            // build a new Link_CMP2OGSRepository.
            set { instance = value; }
        }

        private static volatile ILink_CMP2OGSRepository instance;
        private static object syncRoot = new object();

        #endregion

        #region ILink_CMP2OGSRepository Methods

        /// <summary>
        /// Attaches list of companies to a pattern
        /// </summary>
        /// <param name="code"></param>
        /// <param name="companies"></param>
        public void AddCompaniesListByCode(string code, List<string> companies)
        {
            // delete any existing
            DeleteAuthorisedByCode(code);

            if (companies != null)
            {
                List<DataParameter> parameters = new List<DataParameter>()
                {
                    new DataParameter("code", code, DataParameter.ParamDirection.Input)
                };
                // An empty list yields no WHERE clause, so every row in Companies gets linked to
                // the code; a list such as A and B becomes WHERE CMP_Code IN (...), and entries
                // not found in Companies add no row.
                string inClause = companies.Count == 0 ? "" : "WHERE CMP_Code IN (" + GeneralHelper.GetSQLStringInListFromList(companies) + ")";
                // The insert is not filtered by welrobex_UserCompanies, so the list alone decides
                // which companies gain a link.
                string sql =
                    $"INSERT INTO Link_CMP2OGS (LC2O_CMP_Code, LC2O_OGS_Code) " +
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
            // removed. Links to other companies on this code stay in place.
            string whereClause = $"WHERE LC2O_OGS_Code = @code AND LC2O_CMP_Code IN (SELECT CMP_Code FROM welrobex_UserCompanies(@username))";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGSDTO>(customSQLString: whereClause, parameters: dataParameters.ToArray());
        }

		/// <summary>
		/// Deletes all but the live companies
		/// </summary>
		/// <param name="liveCompaniesSql"></param>
		public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // liveCompaniesSql goes into NOT IN (...) as written, with no parameters, so it must
            // be SQL that yields company codes; every link whose company falls outside that result
            // is removed, whatever its OGS code.
            string whereClause = $"WHERE LC2O_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGSDTO>(customSQLString: whereClause);
        }

		/// <summary>
		/// Gets a list of links for the given company
		/// </summary>
		/// <returns></returns>
		public List<Link_CMP2OGS> GetListAllForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>() { new DataParameter("company", company) };
            // The ORDER BY travels inside the custom where string, so rows come back sorted by OGS
            // code ascending before Wrap turns them into the returned list.
            string whereClause = $"WHERE LC2O_CMP_Code = @company ORDER BY LC2O_OGS_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<Link_CMP2OGSDTO>(customSQLString: whereClause, parameters: parameters.ToArray()).Wrap();
        }

		/// <summary>
		/// Attaches list of pattern to a company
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
                // An empty list links the company to every Overtime_Group_Shift row; a null list,
                // checked above, leaves it with none because DeleteByCompany already ran.
                string inClause = codes.Count == 0 ? "" : "WHERE OGS_Code IN (" + GeneralHelper.GetSQLStringInListFromList(codes) + ")";
                string sql =
                $"INSERT INTO Link_CMP2OGS (LC2O_CMP_Code, LC2O_OGS_Code) " +
                $"SELECT @company, OGS_Code " +
                $"FROM Overtime_Group_Shift " +
                $"{inClause}";                


                DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
            }
		}

		public void DeleteByCompany(string company)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            // Unlike DeleteAuthorisedByCode this is not limited by welrobex_UserCompanies, so
            // every link for the company goes, whatever code it points at.
            string whereClause = $"WHERE LC2O_CMP_Code = @company";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2OGSDTO>(customSQLString: whereClause, parameters: dataParameters.ToArray());
        }

		#endregion
	}
}
