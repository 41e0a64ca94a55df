/*
 * Declares access to per-company Admin_Company settings, where most members pair an
 * ADMINSettingEnabled key with a company code. Besides single reads and existence checks, it
 * offers list reads, whole-company batches of key and value pairs, and lookups by clock number.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Interface for the AdminCompany Repository class
    /// </summary>
    public interface IAdmin_CompanyRepository
    {
        void Add(string company, ADMINSettingEnabled key, string value);

        bool CheckActivityExists(string activityCode, ADMINSettingEnabled key);

        List<Admin_Company> GetListByKeyAndCompanyList(ADMINSettingEnabled key, List<string> company);

        string GetSystemSettingFromCompany(string cmpCode, ADMINSettingEnabled key);

        Admin_Company StartOfWeekFromCompanyCode(string companyCode);

        /// <summary>
        /// Unlike most members here, the key is passed as a plain string and the company is
        /// identified by clock number.
        /// </summary>
        Admin_Company FromKeyForClockNo(int ClockNo, string Admkey);

        /// <summary>
        /// Takes a List&lt;Admin_Company&gt; the caller already holds, the same type
        /// GetMainRulesForCompany returns, plus a ruleType string, and returns a single
        /// Admin_Company.
        /// </summary>
        Admin_Company GetMainRule(List<Admin_Company> ruleset, string ruleType);

        List<Admin_Company> GetMainRulesForCompany(string CMP_Code);

        bool DoesExist(ADMINSettingEnabled key, string company);

        string m_HalfPaySick(ADMINSettingEnabled key, string company);

        List<Admin_Company> GetListAllForCompany(string companyCode);

        /// <summary>
        /// Applies a whole list of key and value pairs to one company in a single call.
        /// </summary>
        void AdminCompanyBatchAddEditDelete(string company, List<KeyValuePair<ADMINSettingEnabled, string>> list);

        Admin_Company GetFlexiTimeSettingsFromCompanyCode(string companyCode);

        string GetValueifExist(ADMINSettingEnabled key, string company);
    }
}
