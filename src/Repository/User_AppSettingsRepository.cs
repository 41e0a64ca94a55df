/*
 * Stores and reads one user's named settings for this application, one row per user, application,
 * section and setting name. Every method builds its key from the signed-in user name, the fixed
 * AppName and the enum member's text. A read, a save and a delete made with the same type and name
 * therefore all reach the same row. Instance is a lazily created singleton that callers can also
 * replace.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Settings of the current user. A row is keyed by user, application, section and setting
    /// name: the application is always AppName and the section is the name of the type.
    /// </summary>
    public sealed class User_AppSettingsRepository : IUser_AppSettingsRepository
    {
        #region PROPERTIES AND VARIABLES

        /// <summary>
        /// Part of every key, so changing it leaves rows saved under the old value out of reach of
        /// every method here.
        /// </summary>
        private const string AppName = "SystemManager";
        /// <summary>
        /// The four @ names must match the parameters GetKeyParameters adds; GetBySettings and
        /// DeleteSettings both use this clause.
        /// </summary>
        private const string KeyWhereClause = "WHERE USR_Name = @userName AND UAS_AppName = @appName" +
            " AND UAS_SectionName = @sectionName AND UAS_SettingName = @settingName";

        // Lazy loading singleton
        private static volatile IUser_AppSettingsRepository instance;
        private static object syncRoot = new Object();

        #endregion

        #region CONSTRUCTORS
        private User_AppSettingsRepository()
        {
        }
        #endregion

        #region METHODS

        public static IUser_AppSettingsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new User_AppSettingsRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// The section is the enum member's name from ToString, so renaming a member of
        /// User_AppSettingsType moves its settings to a new key and rows stored under the old name
        /// are no longer read.
        /// </summary>
        private static List<DataParameter> GetKeyParameters(User_AppSettingsType type, string settingName)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName()));
            dataParameters.Add(new DataParameter("appName", AppName));
            dataParameters.Add(new DataParameter("sectionName", type.ToString()));
            dataParameters.Add(new DataParameter("settingName", settingName));
            return dataParameters;
        }

        /// <summary>
        /// Null when the user has no such setting.
        /// </summary>
        public User_AppSettings GetBySettings(User_AppSettingsType type, string settingName)
        {
            var item = GetDataLayer.GetObject<User_AppSettingsDTO>(null, null, null, KeyWhereClause, null, GetKeyParameters(type, settingName).ToArray());

            return item.Wrap<User_AppSettings, User_AppSettingsDTO>();
        }

        /// <summary>
        /// Inserts the setting, or replaces its data where the user has it already.
        /// </summary>
        public void SaveSettings(User_AppSettingsType type, string settingName, string settingData)
        {
            User_AppSettings setting = new User_AppSettings();
            // The same four key values GetKeyParameters builds, set directly on the record instead
            // of passed as query parameters.
            setting.data.USR_Name = iTimeSettingsHelper.GetiTimeUserName();
            setting.data.UAS_AppName = AppName;
            setting.data.UAS_SectionName = type.ToString();
            setting.data.UAS_SettingName = settingName;
            setting.data.UAS_SettingData = settingData;

            setting.data.Save();
        }

        /// <summary>
        /// With the default empty settingName only a row stored under an empty name matches, not
        /// every setting of the section.
        /// </summary>
        public void DeleteSettings(User_AppSettingsType type, string settingName = "")
        {
            GetDataLayer.DeleteObject<User_AppSettingsDTO>(null, null, null, KeyWhereClause, null, GetKeyParameters(type, settingName).ToArray());
        }

        #endregion
    }
}
