/*
 * Get, save and delete for app settings addressed by a User_AppSettingsType and a setting name.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IUser_AppSettingsRepository
    {
        User_AppSettings GetBySettings(User_AppSettingsType type, string settingName);
        void SaveSettings(User_AppSettingsType type, string settingName, string settingData);
        /// <summary>
        /// A caller that leaves out settingName passes an empty string.
        /// </summary>
        void DeleteSettings(User_AppSettingsType type, string settingName = "");
    }
}
