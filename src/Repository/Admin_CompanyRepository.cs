/*
 * Reads and writes per-company settings in the Admin_Company table, where each row pairs a company
 * code in ADM_CMP_Code with a setting key in ADM_Key and holds its value in ADM_Value. Callers
 * reach one shared object through Instance, and its setter can replace that object. The methods go
 * to the database through DataLayer.GetDataLayer or the Admin_Company business wrapper. Keys
 * arrive either as ADMINSettingEnabled values, turned into text by HandleKey, or as literal
 * strings such as "SSFlexi" and "StartOfWeek". Results come back as wrapped Admin_Company objects,
 * lists of them, booleans, or plain strings that fall back to empty when no row matches.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    #region Using Directives
    using System.Collections.Generic;
    using System.Linq;
    using iTimeBusinessLayer.Data;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Helper;
    #endregion

    /// <summary>
    /// An Admin_Company repository
    /// </summary>
    public sealed class Admin_CompanyRepository : IAdmin_CompanyRepository
    {
        #region Private Constructors and Variables

        /// <summary>
        /// Volatile, so a thread that skips the lock in the getter's first check sees a fully
        /// constructed instance.
        /// </summary>
        private static volatile IAdmin_CompanyRepository instance;
        private static object syncRoot = new object();

        private Admin_CompanyRepository()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the repository instance.
        /// </summary>
        /// <returns>IAdmin_CompanyRepository</returns>
        public static IAdmin_CompanyRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked inside the lock so two threads that both saw null do not each
                        // create an instance.
                        if (instance == null)
                            instance = new Admin_CompanyRepository();
                    }
                }

                return instance;
            }
            // Assigning replaces the shared instance with any IAdmin_CompanyRepository; assigning
            // null makes the next get build a new Admin_CompanyRepository.
            set
            {
                instance = value;
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Gets Admin_Company data object given a specific company code. Specificly used by FlexiTime.
        /// </summary>
        /// <param name="companyCode">Company Code</param>
        /// <returns>Admin</returns>
        public Admin_Company GetFlexiTimeSettingsFromCompanyCode(string companyCode)
        {

            // companyCode is trimmed before use, so a null code throws here; the setting key is
            // fixed to SSFlexi.
            List<DataParameter> dataParameters = new List<DataParameter>()
            {
                new DataParameter("compCode", companyCode.Trim(), DataParameter.ParamDirection.Input),
                new DataParameter("key", "SSFlexi", DataParameter.ParamDirection.Input),
            };

             // The cast uses as, so a wrapped result of any other type becomes null instead of
             // throwing.
             return DataLayer.GetDataLayer.GetObject<Admin_CompanyDTO>(customSQLString: " WHERE ADM_CMP_Code = @compCode AND ADM_Key = @key", parameters: dataParameters.ToArray()).Wrap() as Admin_Company;
        }

        /// <summary>
        /// Same single-row lookup as GetFlexiTimeSettingsFromCompanyCode, with the key fixed to
        /// StartOfWeek.
        /// </summary>
        public Admin_Company StartOfWeekFromCompanyCode(string companyCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>()
             {
                 new DataParameter("compCode", companyCode.Trim(), DataParameter.ParamDirection.Input),
                 new DataParameter("key", "StartOfWeek", DataParameter.ParamDirection.Input),
             };
         
            return DataLayer.GetDataLayer.GetObject<Admin_CompanyDTO>(customSQLString: " WHERE ADM_CMP_Code = @compCode AND ADM_Key = @key", parameters: dataParameters.ToArray()).Wrap() as Admin_Company;
   
        }

        /// <summary>
        /// Gets the setting value from company code
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cmpCode"></param>
        /// <returns>string, Value returned from Admin_company table</returns>
        public string GetSystemSettingFromCompany(string cmpCode, ADMINSettingEnabled key)
        {
            // Starts empty so that no matching row returns "", while a matching row whose
            // ADM_Value is null still returns null.
            string value = "";

            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("@cmpCode", cmpCode, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("@key", key.HandleKey(), DataParameter.ParamDirection.Input));

            // Unlike the other lookups, this keeps the raw DTO without Wrap, so a null check is
            // enough to detect no match.
            Admin_CompanyDTO adminCompanyDTO = DataLayer.GetDataLayer.GetObject<Admin_CompanyDTO>(customSQLString: "WHERE ADM_CMP_Code = @cmpCode AND ADM_Key = @key", parameters: dataParameters.ToArray());
            if (adminCompanyDTO != null)
            {
                value = adminCompanyDTO.ADM_Value;
            }
            return value;
        }

        /// <summary>
        /// Gets all company settings based on the passed in key and list of company codes
        /// </summary>
        /// <param name="key"></param>
        /// <param name="company"></param>
        /// <returns>List&lt;Admin_Company&gt;</returns>
        public List<Admin_Company> GetListByKeyAndCompanyList(ADMINSettingEnabled key, List<string> company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("key", key.HandleKey(), DataParameter.ParamDirection.Input));

            // Builds one numbered placeholder per company, so two codes give @company0 and
            // @company1 with parameters company0 and company1, keeping the codes out of the SQL
            // text.
            List<string> companyParameters = new List<string>();
            if (company != null)
            {
                for (int i = 0; i < company.Count; i++)
                {
                    companyParameters.Add("@company" + i.ToString());
                    parameters.Add(new DataParameter("company" + i.ToString(), company[i], DataParameter.ParamDirection.Input));
                }
            }

            // With a null or empty company list the clause becomes IN (NULL), which under SQL
            // comparison matches no rows, so no company's settings are selected.
            string where = "WHERE ADM_Key = @key AND ADM_CMP_Code IN (" + (companyParameters.Count > 0 ? string.Join(", ", companyParameters) : "NULL") + ")";

            return DataLayer.GetDataLayer.GetObjectList<Admin_CompanyDTO>(null, null, where, null, parameters.ToArray()).Wrap() as List<Admin_Company>;

        }

        /// <summary>
        /// Adds a setting for a company
        /// </summary>
        /// <param name="company"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Add(string company, ADMINSettingEnabled key, string value)
        {
            // Creates a new row through Save without first looking for an existing company and key
            // pair; AdminCompanyBatchAddEditDelete is the path that replaces existing values.
            Admin_Company rule = new Admin_Company();
            rule.data.ADM_CMP_Code = company;
            rule.data.ADM_Key = key.HandleKey();
            rule.data.ADM_Value = value;
            rule.data.Save();
        }

        /// <summary>
        /// Checks if an activity exists.
        /// </summary>
        /// <param name="activityCode">The activity code.</param>
        /// <param name="key">The key.</param>
        /// <returns>bool</returns>
        public bool CheckActivityExists(string activityCode, ADMINSettingEnabled key)
        {

            List<JoinParameters> joins = new List<JoinParameters>();

            // Joins Admin_Company to Link_CMP2ACT on company code, then to Activities on activity
            // ID, so ACT_Code can be filtered together with the setting key.
            joins.Add(new JoinParameters("Admin_Company", "ADM_CMP_Code", "Link_CMP2ACT", "LC2ACT_CMP_Code", JoinParameters.JoinType.LeftJoin));
            joins.Add(new JoinParameters("Link_CMP2ACT", "LC2ACT_ACT_ID", "Activities", "ACT_ID", JoinParameters.JoinType.LeftJoin));

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("activityCode", activityCode, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("key", key.HandleKey(), DataParameter.ParamDirection.Input));


            string where = "WHERE ACT_Code = @activityCode AND ADM_Key = @key";


            // True when at least one company that has this setting is linked to an activity with
            // the given code; the setting's value is not looked at.
            if (DataLayer.GetDataLayer.GetCountJoin<Admin_CompanyDTO>("Admin_Company", joins, where, parameters: parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets Main Company Rules for Current Company
        /// </summary>
        /// <param name="CMP_Code"></param>
        /// <returns>List&lt;Admin_Company&gt;</returns>
        public List<Admin_Company> GetMainRulesForCompany(string CMP_Code)
        {
            // Passes the company code as a parameter named after the column, with no where text,
            // unlike GetListAllForCompany, which writes its own where clause.
            return DataLayer.GetDataLayer.GetObjectList<Admin_CompanyDTO>(null,null, null, null, new DataParameter("ADM_CMP_Code", CMP_Code, DataParameter.ParamDirection.Input))
                .Wrap() as List<Admin_Company>;
        }

        /// <summary>
        /// Returns the Admin_Company relating to the current staff member and admin key
        /// </summary>
        /// <param name="ClockNo">The staff member's clock number</param>
        /// <param name="Admkey">An Admin Key</param>
        /// <returns>Admin_Company</returns>
        public Admin_Company FromKeyForClockNo(int ClockNo, string Admkey)
        {
            // The company is worked out from the clock number by the stored procedure rather than
            // supplied by the caller.
            return DataLayer.GetDataLayer.GetUsingStoredProcedure<Admin_CompanyDTO>("welrobex_ss_adminByClockNo_get",
                new DataParameter("@clockno", ClockNo
                    , DataParameter.ParamDirection.Input),
                    new DataParameter("@admkey", Admkey, DataParameter.ParamDirection.Input)).Wrap() as Admin_Company;
        }

        /// <summary>
        /// Gets the rule on a list for the specified rule type.
        /// </summary>
        /// <param name="ruleset">List of Admin_Company</param>
        /// <param name="ruleType">string</param>
        /// <returns>Admin_Company</returns>
        public Admin_Company GetMainRule(List<Admin_Company> ruleset, string ruleType)
        {
            // A null or empty ruleset returns null without filtering.
            if (ruleset == null || ruleset.Count() < 1)
                return null;

            List<Admin_Company> companies = new List<Admin_Company>();
            // ADM_Key must equal ruleType exactly, so ruleType must be the stored key text; if
            // several rules match, the first in list order is returned.
            companies.AddRange(ruleset.Where(x => x.data.ADM_Key == ruleType));

            if (companies.Count() > 0)
            {
                return companies.First();
            }

            return null;
        }

        /// <summary>
        /// Does Key exist for Current Company
        /// </summary>
        /// <param name="key"></param>
        /// <param name="company"></param>
        /// <returns>bool</returns>
        public bool DoesExist(ADMINSettingEnabled key, string company)
        {
            Admin_Company admComp = new Admin_Company(key.HandleKey(), company);
            bool exist = false;
            // Existence rests on HasData alone, so a row with a null value still counts, whereas
            // GetValueifExist also requires a non-null value.
            if (admComp.HasData())
            {
                exist = true;
            }
            return exist;
        }

        /// <summary>
        /// Gets the list all for company.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <returns>List&lt;Admin_Company&gt;</returns>
        public List<Admin_Company> GetListAllForCompany(string companyCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("companyCode", companyCode, DataParameter.ParamDirection.Input));

            //Create Where statement
            string where = "WHERE ADM_CMP_Code = @companyCode";

            return DataLayer.GetDataLayer.GetObjectList<Admin_CompanyDTO>(null, null, where, null, parameters.ToArray()).Wrap() as List<Admin_Company>; ;
        }

        /// <summary>
        /// batching add - edit - delete
        /// </summary>
        /// <param name="list"></param>
        public void AdminCompanyBatchAddEditDelete(string company, List<KeyValuePair<ADMINSettingEnabled, string>> list)
        {
            List<DataParameter> dataPraramList = new List<DataParameter>();
            string query = "";

            // The company parameter is shared by every statement in the batch, while each pair
            // gets its own numbered key and value parameters.
            dataPraramList.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            int count = 0;

            foreach (KeyValuePair<ADMINSettingEnabled, string> pair in list)
            {
                count++;

                dataPraramList.Add(new DataParameter("key" + count.ToString(), pair.Key.HandleKey(), DataParameter.ParamDirection.Input));
                dataPraramList.Add(new DataParameter("value" + count.ToString(), pair.Value, DataParameter.ParamDirection.Input));

                // Each pair deletes its existing row and then inserts only when the value is not
                // "", so an empty value removes the setting and a null value inserts a row with a
                // null value. For example, pairs (A,"5") and (B,"") produce DELETE @key1; INSERT
                // @key1,@value1; DELETE @key2 with parameters company, key1, value1, key2 and
                // value2.
                query += "DELETE FROM Admin_Company WHERE ADM_CMP_Code = @company AND ADM_Key = @key" + count.ToString() + ";";
                if (pair.Value != "")
                {
                    query += "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES (@company, @key" + count.ToString() + ", @value" + count.ToString() + ");";
                }
            }

            // An empty list leaves query empty and nothing runs; otherwise all statements are sent
            // together in one ExecuteRawQuery call.
            if (query != "")
            {
                DataLayer.GetDataLayer.ExecuteRawQuery(query, dataPraramList.ToArray());
            }
        }

        /// <summary>
        /// Gets Value if exist
        /// </summary>
        /// <param name="key"></param>
        /// <param name="company"></param>
        /// <returns>string</returns>
        public string GetValueifExist(ADMINSettingEnabled key, string company)
        {
            Admin_Company admComp = new Admin_Company(key.HandleKey(), company);
            string value = string.Empty;
            // No row or a null value returns string.Empty rather than null.
            if (admComp != null && admComp.HasData() && admComp.data.ADM_Value != null)
            {
                value = admComp.data.ADM_Value;                
            }
            return value;            
        }

        /// <summary>
        /// Gets the company setting value for the key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="company"></param>
        /// <returns></returns>
        public string m_HalfPaySick(ADMINSettingEnabled key, string company)
        {
            // Same lookup and empty-string fallback as GetValueifExist, applied to whatever key is
            // passed.
            Admin_Company admComp = new Admin_Company(key.HandleKey(), company);
            string value = "";
            if (admComp.HasData() && admComp.data.ADM_Value != null)
            {
                value = admComp.data.ADM_Value;
            }
            return value;
        }



        #endregion

    }
}
