/*
 * Serves company lookups and maintenance for the business layer through one lazily created shared
 * instance reached via Instance. Reads go through DataLayer.GetDataLayer, using DataParameter
 * lists for conditions and JoinParameters for joins, and Wrap turns the CompaniesDTO rows into
 * Business.Companies objects. The per-user listing depends on the current user name from
 * iTimeSettingsHelper and on that user's AllEmployees flag. GetLiveCompaniesSQL builds a query for
 * live companies, meaning those joined through Link_CMP2CGR, Company_Group and Link_ORG2CGR to an
 * Organisation. TidyNonLiveLinks passes that query to each company link repository and then to
 * WorkingDayCompaniesRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single SYS_Companies classes
    /// </summary>
    public sealed class CompaniesRepository : ICompaniesRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private CompaniesRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static ICompaniesRepository Instance
        {
            // Double-checked locking: the unlocked null test skips the lock once an instance
            // exists, and the second test inside the lock stops two threads that both saw null
            // from each creating one.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new CompaniesRepository();

                return instance;
            }
            // Replaces the shared instance for every later caller without taking the lock;
            // assigning null makes the next get build a new CompaniesRepository.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Lock object that guards only the first creation of the instance.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// volatile so the getter's unlocked read sees a reference written by another thread under
        /// the lock.
        /// </summary>
        private static volatile ICompaniesRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Check companies code exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public bool CheckCompaniesCodeExists(string code)
        {
            // Loads a Business.Companies by the code and reports whether it found data; unlike the
            // name check, this excludes no record.
            return new Business.Companies(code).HasData();
        }

        /// <summary>
        /// Check companies code exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckCompaniesNameExists(string code, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            // The company with the given code is excluded, so a company keeping its own name is
            // not a clash: with rows (A, North) and (B, North), code A with name North counts B
            // and returns true, while only (A, North) gives a count of 0 and false.
            string condition = $"WHERE CMP_Code <> @code AND CMP_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<CompaniesDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get all companies.
        /// </summary>
        /// <returns></returns>
        public List<Business.Companies> GetListCompaniesAll()
        {
            // All companies, sorted by name, with no condition passed.
            string order = "ORDER BY CMP_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<CompaniesDTO>(null, null, order).Wrap();
        }

        /// <summary>
        /// Get all companies for the user.
        /// </summary>
        /// <returns></returns>
        public List<Business.Companies> GetListForUser()
        {
            // The user is loaded by the name from iTimeSettingsHelper; if no user row is found, or
            // AllEmployees is anything other than true, the stored procedure branch below is taken
            // instead.
            Users user = new Users(iTimeSettingsHelper.GetiTimeUserName());
            if (user.HasData() && user.AllEmployees == true)
            {
                List<JoinParameters> jParams = new List<JoinParameters>
                {
                    new JoinParameters("Companies", "CMP_Code", "Link_CMP2CGR", "LC2CGR_CMP_Code", JoinParameters.JoinType.InnerJoin)
                };

                string order = "ORDER BY CMP_Name ASC";

                // The inner join to Link_CMP2CGR yields one row per company-group link and drops
                // companies with no link; grouping on CMP_Code and taking each group's first row
                // leaves one entry per company.
                return DataLayer.GetDataLayer.GetObjectListJoin<CompaniesDTO>(null, null, order, jParams).GroupBy(x => x.CMP_Code).Select(x => x.FirstOrDefault()).ToList().Wrap();
            }
            else
            {
                List<DataParameter> dataParameters = new List<DataParameter>
                {
                    new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName())
                };

                // Otherwise the list is whatever isys_user_Companies_RS returns for the user name,
                // with no ordering or de-duplication applied here.
                return DataLayer.GetDataLayer.GetListUsingStoredProcedure<CompaniesDTO>("isys_user_Companies_RS", dataParameters.ToArray()).Wrap();
            }
        }

        /// <summary>
        /// Links to exception types if required.
        /// </summary>
        public void LinkToExceptionTypes()
        {
            // The FROM clause is a cross join, so each company with no row yet in Link_CMP2EXT
            // gets one row per exception type, copying that type's Email, Authorise, Raise and
            // Critical values. A company that already has any row is skipped as a whole, so this
            // call links no exception types to it. Example: 2 unlinked companies and 5 exception
            // types insert 10 rows.
            string linkSQL = "INSERT INTO Link_CMP2EXT " +
                             "(LC2EXT_CMP_Code, " +
                             "LC2EXT_EXT_Code, " +
                             "LC2EXT_EXT_Email, " +
                             "LC2EXT_EXT_Authorise, " +
                             "LC2EXT_EXT_Raise, " +
                             "LC2EXT_EXT_Critical) " +
                             "SELECT DISTINCT CMP.CMP_Code, EXT.EXT_Code, EXT.EXT_Email, EXT.EXT_Authorise, EXT.EXT_Raise, EXT.EXT_Critical " +
                             "FROM [Companies] CMP, [Exception Types] EXT " +
                             "WHERE CMP_Code NOT IN (SELECT DISTINCT LC2EXT_CMP_Code FROM Link_CMP2EXT)";

            // Runs with no parameters because the statement takes no input.
            DataLayer.GetDataLayer.ExecuteRawQuery(linkSQL);
        }

        /// <summary>
        /// Count the number of live companies for the current user.
        /// </summary>
        /// <returns></returns>
        public int CountLiveCompanies()
        {
            // Rows from Companies are joined to Link_CMP2CGR and then to Link_ORG2CGR, so a
            // company with no group link, or whose group has no organisation link, adds nothing to
            // the count.
            List<JoinParameters> jParams = new List<JoinParameters>
            {
                new JoinParameters("Companies", "CMP_Code", "Link_CMP2CGR", "LC2CGR_CMP_Code", JoinParameters.JoinType.InnerJoin),
                new JoinParameters("Link_CMP2CGR", "LC2CGR_CGR_ID", "Link_ORG2CGR", "LO2C_CGR_ID", JoinParameters.JoinType.InnerJoin)
            };

            return DataLayer.GetDataLayer.GetCountJoin<CompaniesDTO>("Companies", jParams);
        }

        /// <summary>
        /// Tidys up links for non-live companies.
        /// </summary>
        public void TidyNonLiveLinks()
        {
            // The query is built once and the same SQL text goes to every repository below; each
            // receives text, not results, and uses it in its own DeleteTidyNonLiveCompanies.
            string liveCompaniesSQL = GetLiveCompaniesSQL();

            Link_CMP2ABPRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2ABTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2ACTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2AGLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2APLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2CCRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2CGRRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2CNLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2CNTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2DBLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2DILRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2DOCRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2EMTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2ETHRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2EXIRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2EXTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2HLTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2JBTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2JOBRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2LANRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2LOOKRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2MEDRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2OGSRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2OGDRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2OGWRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2OVCRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2RALRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2RELRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2ROTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2SALRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2SCHRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2SKLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2SKPRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2SKTRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2TEMRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2TRLRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2WOPRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2WPDRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            Link_CMP2ZONRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
            WorkingDayCompaniesRepository.Instance.DeleteTidyNonLiveCompanies(liveCompaniesSQL);
        }

        /// <summary>
        /// Gets live companies SQL.
        /// </summary>
        /// <returns></returns>
        public string GetLiveCompaniesSQL()
        {
            // Returns SQL text rather than data. The chain of inner joins keeps only companies
            // that reach an Organisation row through Link_CMP2CGR, Company_Group and Link_ORG2CGR,
            // and a company reached through several groups appears once per path.
            string CompaniesSQL = "SELECT CMP_Code FROM [Companies] CMP INNER JOIN [Link_CMP2CGR]  LCGR ON LCGR.LC2CGR_CMP_Code = CMP.CMP_Code INNER JOIN [Company_Group] CGR  ON CGR.CGR_ID = LCGR.LC2CGR_CGR_ID INNER JOIN [Link_ORG2CGR]  LORG ON LORG.LO2C_CGR_ID = CGR.CGR_ID INNER JOIN [Organisation]  ORG  ON ORG.ORG_ID = LORG.LO2C_ORG_ID";
            return CompaniesSQL;
        }
        #endregion
    }
}
