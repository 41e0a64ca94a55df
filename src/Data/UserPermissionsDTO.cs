/*
 * Holds the "User Permissions" table through three string properties, and unlike the other classes
 * here, every property carries TableUniqueKeyAttribute. It derives from BaseKeyWrite rather than
 * BaseObject, and its empty constructor leaves USP_Name, USP_Type and USP_Code null.
 */
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using iTimeLanguage;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("User Permissions", null, null)]
    [Entity(typeof(UserPermissions))]
    public class UserPermissionsDTO : BaseKeyWrite<UserPermissionsDTO>, IUserPermissionsDTO
    {
        #region Properties

        [TableUniqueKeyAttribute]
        [DataMapping("USP_Name", true, false, null, null)]
        public string USP_Name { get; set; }

        [TableUniqueKeyAttribute]
        [DataMapping("USP_Type", true, false, null, null)]
        public string USP_Type { get; set; }

        [TableUniqueKeyAttribute]
        [DataMapping("USP_Code", true, false, null, null)]
        public string USP_Code { get; set; }

        #endregion

        #region Contructors

        public UserPermissionsDTO()
        {
        }

        #endregion
    }
}
