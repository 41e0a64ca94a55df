/*
 * Maps the "User_AppSettings" table, where four TableUniqueKey strings together identify a row:
 * USR_Name, UAS_AppName, UAS_SectionName and UAS_SettingName. UAS_SettingData is the only non-key
 * property and holds the value as one string. The class derives from BaseKeyWrite, and each setter
 * stores its value unchanged.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("User_AppSettings", null)]
    [Entity(typeof(User_AppSettings))]
    public class User_AppSettingsDTO : Helper.BaseKeyWrite<User_AppSettingsDTO>, IUser_AppSettingsDTO
    {
        #region Methods and Properties
        #region USR_Name
        /// <summary>
        /// The first key part. It is null until assigned, as are the other three, since no
        /// constructor sets them.
        /// </summary>
        private string _USR_Name;
        [TableUniqueKey]
        [DataMapping("USR_Name", true, false)]
        public string USR_Name
        {
            get
            {
                return this._USR_Name;
            }
            set
            {
                
                this._USR_Name = value;
            }
        }
        #endregion

        #region UAS_AppName
        private string _UAS_AppName;
        [TableUniqueKey]
        [DataMapping("UAS_AppName", true, false)]
        public string UAS_AppName
        {
            get
            {
                return this._UAS_AppName;
            }
            set
            {
                
                this._UAS_AppName = value;
            }
        }
        #endregion

        #region UAS_SectionName
        /// <summary>
        /// Key parts are kept exactly as given, so values differing only in case or spacing are
        /// distinct strings in this object.
        /// </summary>
        private string _UAS_SectionName;
        [TableUniqueKey]
        [DataMapping("UAS_SectionName", true, false)]
        public string UAS_SectionName
        {
            get
            {
                return this._UAS_SectionName;
            }
            set
            {
                
                this._UAS_SectionName = value;
            }
        }
        #endregion

        #region UAS_SettingName
        /// <summary>
        /// The last key part. Like the three before it, its second mapping argument is true, as on
        /// the other BaseKeyWrite keys.
        /// </summary>
        private string _UAS_SettingName;
        [TableUniqueKey]
        [DataMapping("UAS_SettingName", true, false)]
        public string UAS_SettingName
        {
            get
            {
                return this._UAS_SettingName;
            }
            set
            {
                
                this._UAS_SettingName = value;
            }
        }
        #endregion

        #region UAS_SettingData
        /// <summary>
        /// One string holds the value. Any structure inside it is left to callers, as this class
        /// does not parse it.
        /// </summary>
        private string _UAS_SettingData;
        [DataMapping("UAS_SettingData", true, false)]
        public string UAS_SettingData
        {
            get
            {
                return this._UAS_SettingData;
            }
            set
            {
                
                this._UAS_SettingData = value;
            }
        }
        #endregion


        #endregion
    }
}
