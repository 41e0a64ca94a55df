// ========================================================================
// TABLE - MobileNumbers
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
    /// Maps the MobileNumbers table through BaseObject with MOB_Id as its only
    /// TableUniqueKeyAttribute member. MOB_Id is mapped with (false, false) rather than (true,
    /// false), as are the integer keys PET_Id, PAS_Id, P2PAH_PPS_PPS_ID and TSET_ID; the string
    /// keys in User_SubAdminDTO and Users_SSODTO use (true, false).
    /// </summary>
    [TableMappingAttribute("MobileNumbers")]
    [Entity(typeof(MobileNumbers))]
    public class MobileNumbersDTO : welrobex.Common.Data.BaseObject<MobileNumbersDTO>, IMobileNumbersDTO
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("MOB_Id", false, false)]
        public int MOB_Id { get; set; } 

        /// <summary>
        /// MOB_TER_Code and MOB_Number are strings, so a number keeps leading zeros, spaces or a
        /// plus sign exactly as stored.
        /// </summary>
        [DataMappingAttribute("MOB_TER_Code", true, false)]
        public string MOB_TER_Code { get; set; }

        [DataMappingAttribute("MOB_Number", true, false)]
        public string MOB_Number { get; set; }

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
