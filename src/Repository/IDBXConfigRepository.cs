/*
 * Declares reads and writes of DBX configuration values keyed by DBXLicenceType, plus validations
 * of licence, client seat, database version and data path that each return bool.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDBXConfigRepository
    {
        /// <summary>
        /// defaultValue is optional and is an empty string when omitted.
        /// </summary>
        string GetValueByKeyWithDefault(DBXLicenceType key, string defaultValue = "");

        List<string> GetListLicensedModuleCodes();
        void SetValueByKey(DBXLicenceType key, string DBXValue, string UpdatedUser = "");
        bool IsLicenced(DBXLicenceType key);
        string GetSystemManagerLogFile();
        /// <summary>
        /// Every Validate member defaults showMessage to true, so a call with no arguments passes
        /// true.
        /// </summary>
        bool ValidateSystemManagerDBVersion(bool showMessage = true);
        bool ValidateLicence(bool showMessage = true);
        bool ValidateLicenceExpiryDate(bool showMessage = true);
        bool ValidateClientSeat(bool showMessage = true);
        bool IsLicenceExpiryDateInGracePeriod();
        int GetLicenceExpiryDaysCount();
        string GetSystemPath();
        bool ValidateDataPath(bool showMessage = true);
        string GetLogOnUrl(DBXLicenceType key);
    }
}
