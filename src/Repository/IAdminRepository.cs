/*
 * Declares read and write access to Admin settings, most of them addressed by an
 * ADMINSettingEnabled key. Callers can test a setting for existence or enabled state, read it as a
 * string with or without a fallback, write it singly, or change settings in batches of key and
 * value pairs.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAdminRepository
    {
        bool DoesExist(ADMINSettingEnabled key);

        /// <summary>
        /// The caller supplies defaultValue alongside the key.
        /// </summary>
        string GetSystemSetting(ADMINSettingEnabled key, string defaultValue);

        string GetSystemSettingFromClockNo(int ClockNumber, string Key);

        bool IsEnabled(ADMINSettingEnabled key);

        string SupportNumber();

        void SetEnabled(ADMINSettingEnabled key, bool AdminValue);

        string GetAdminValue(ADMINSettingEnabled key);

        void SetAdminValue(ADMINSettingEnabled key, string AdminValue);

        List<Admin> GetListAll();

        /// <summary>
        /// The batch form takes ADMINSettingEnabled keys, while AdminAddEditDelete takes plain
        /// string keys.
        /// </summary>
        void AdminBatchAddEditDelete(List<KeyValuePair<ADMINSettingEnabled, string>> list);

        void AdminAddEditDelete(List<KeyValuePair<string, string>> list);

        /// <summary>
        /// The filename argument is optional and defaults to an empty string.
        /// </summary>
        string GetFullPhotoPath(string photoFilenameOnly = "");

        string GetFullPhotoEXE();

        string GetPhotoEXEArguments(string photoFilenameOnly);

        int GetRemainingRCULicenceCount(string userName);

        int GetAdminValueForTCU(ADMINSettingEnabled key);

        List<Admin> GetTCUAdminFlags();
    }
}
