// ========================================================================
// Proc Result - spl_it5_isys_itime_RSA2_GetExtendedShifts
// ========================================================================
using System;
using welrobex.Common.Data.DataAttributes;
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

    #region Base Class - Multi Tables Generic object
    #endregion

    #region Entity Class - Generated from the Design Screen
	/// <summary>
	/// Holds one procedure result row combining columns tagged with three table names,
	/// 'Slot_Records', 'Slot_Record_Status' and 'Sites', with four untagged pre- and post-shift
	/// columns; there is no base class or table mapping.
	/// </summary>
	[Entity(typeof(isys_itime_RSA2_GetExtendedShifts))]
	public class isys_itime_RSA2_GetExtendedShiftsDTO : Iisys_itime_RSA2_GetExtendedShiftsDTO
    {
        // ========================================================================
        //	Define FIELD properties
        // ========================================================================
		[DataMappingAttribute("SLR_Id", true, false, "Slot_Records")]
        public int SLR_Id { get; set; } 
		[DataMappingAttribute("SLR_SHR_WKD_Code", true, false, "Slot_Records")]
        public string SLR_SHR_WKD_Code { get; set; } 
		/// <summary>
		/// PreShift_Mins and PostShift_Mins are non-nullable ints, so an unset value reads 0; a row
		/// with 30 before and 15 after gives a total of 30 + 15 = 45 minutes.
		/// </summary>
		[DataMappingAttribute("PreShift_Mins", true, false)]
        public int PreShift_Mins { get; set; } 
		[DataMappingAttribute("PostShift_Mins", true, false)]
        public int PostShift_Mins { get; set; } 
		/// <summary>
		/// PreShiftType and PostShiftType are strings beside the minute counts; they can be null
		/// even when the minutes are set, since nothing here links them.
		/// </summary>
		[DataMappingAttribute("PreShiftType", true, false)]
        public string PreShiftType { get; set; } 
		[DataMappingAttribute("PostShiftType", true, false)]
        public string PostShiftType { get; set; } 
		/// <summary>
		/// SRS_SSA_Id is int, not int?, so an unset status id reads 0 rather than null.
		/// </summary>
		[DataMappingAttribute("SRS_SSA_Id", true, false, "Slot_Record_Status")]
        public int SRS_SSA_Id { get; set; } 
		[DataMappingAttribute("SRS_USR_Name", true, false, "Slot_Record_Status")]
        public string SRS_USR_Name { get; set; } 
		/// <summary>
		/// SIT_Code is the only column tagged 'Sites', held as a string code.
		/// </summary>
		[DataMappingAttribute("SIT_Code", true, false, "Sites")]
        public string SIT_Code { get; set; } 

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
	#endregion
}
