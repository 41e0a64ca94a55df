// ========================================================================
// TABLE - User_SubAdmin
// ========================================================================

using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    #region Generic Interface
    #endregion

    #region Concrete Interface
    #endregion

    #region Base Class - Main Query Grid Object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Maps the User_SubAdmin table through BaseKeyWrite, with all three columns carrying
    /// TableUniqueKeyAttribute. A row is therefore identified only by the full USA_Name, USA_Type
    /// and USA_Code triple, and changing any one of them names a different row.
    /// </summary>
    [TableMappingAttribute("User_SubAdmin")]
    [Entity(typeof(User_SubAdmin))]
    public class User_SubAdminDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<User_SubAdminDTO>, IUser_SubAdminDTO
    {
        // ========================================================================
        //	Define FIELD properties
        // ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("USA_Name", true, false)]
        public string USA_Name { get; set; }

        /// <summary>
        /// All three key parts are strings, so an unset part is null rather than 0 as with the
        /// integer ids in MobileNumbersDTO or Terminals_SettingsDTO; a triple with any null part
        /// cannot match a stored row by value.
        /// </summary>
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("USA_Type", true, false)]
        public string USA_Type { get; set; }

        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("USA_Code", true, false)]
        public string USA_Code { get; set; }

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
