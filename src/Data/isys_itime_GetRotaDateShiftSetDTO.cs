// ========================================================================
// Proc Result - spl_it5_isys_itime_GetRotaDateShiftSet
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
    /// Holds one procedure result row, with no base class or table mapping; the columns split into
    /// a Shift_ group and a Day_ group. Shift_SeqNo is a non-nullable Int16, so it ranges from
    /// -32768 to 32767 and reads 0 when never assigned.
    /// </summary>
    [Entity(typeof(isys_itime_GetRotaDateShiftSet))]
    public class isys_itime_GetRotaDateShiftSetDTO : Iisys_itime_GetRotaDateShiftSetDTO
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
		[DataMappingAttribute("Shift_SeqNo", true, false)]
		public Int16 Shift_SeqNo { get; set; } 
		/// <summary>
		/// The tolerances before and after are DateTime?, like the start and finish times, so a
		/// missing tolerance is null, which is not the same as a zero tolerance.
		/// </summary>
		[DataMappingAttribute("Shift_Tolerance_Before", true, false)]
		public DateTime? Shift_Tolerance_Before { get; set; } 
		[DataMappingAttribute("Shift_Tolerance_After", true, false)]
		public DateTime? Shift_Tolerance_After { get; set; } 
		[DataMappingAttribute("Shift_WKD_Code", true, false)]
		public string Shift_WKD_Code { get; set; } 
		/// <summary>
		/// Start and finish are separate DateTime? values; nothing here orders them, so a finish
		/// earlier than the start is held exactly as given.
		/// </summary>
		[DataMappingAttribute("Shift_StartTime", true, false)]
		public DateTime? Shift_StartTime { get; set; } 
		[DataMappingAttribute("Shift_FinishTime", true, false)]
		public DateTime? Shift_FinishTime { get; set; } 
		/// <summary>
		/// OT group codes appear at both Shift_ and Day_ level as strings; either may be null, and
		/// this class does not choose between them.
		/// </summary>
		[DataMappingAttribute("Shift_OT_Group_Code", true, false)]
		public string Shift_OT_Group_Code { get; set; } 
		[DataMappingAttribute("Day_OT_Group_Code", true, false)]
		public string Day_OT_Group_Code { get; set; } 
		/// <summary>
		/// A non-nullable char, so an instance never assigned reads '\0' rather than null.
		/// </summary>
		[DataMappingAttribute("Day_Assignment_Type", true, false)]
		public char Day_Assignment_Type { get; set; } 

    }
    #endregion

    #region Proc Param Class Object - use function spl_it5_isys_itime_GetRotaDateShiftSetParams
    #endregion
}
