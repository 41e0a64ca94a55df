// ========================================================================
// Proc Result - spl_it5_isys_itime_GetEmployeeShift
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
    /// Holds one procedure result row, with no base class or TableMappingAttribute, only the Entity
    /// link and its interface. Its columns repeat in sets under History, Scheduled, Employee and
    /// Daily prefixes, and the class holds no logic choosing between them.
    /// </summary>
    [Entity(typeof(isys_itime_GetEmployeeShift))]
    public class isys_itime_GetEmployeeShiftDTO : Iisys_itime_GetEmployeeShiftDTO
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
		[DataMappingAttribute("History_Rota_Code", true, false)]
		public string History_Rota_Code { get; set; } 
		/// <summary>
		/// Rota codes come in History, Scheduled and Employee variants with no Daily one, while the
		/// shift codes below add Daily_Shift_Code. All are strings, so a missing variant is null
		/// and picking one is left to the caller.
		/// </summary>
		[DataMappingAttribute("Scheduled_Rota_Code", true, false)]
		public string Scheduled_Rota_Code { get; set; } 
		[DataMappingAttribute("Employee_Rota_Code", true, false)]
		public string Employee_Rota_Code { get; set; } 
		[DataMappingAttribute("Daily_Shift_Code", true, false)]
		public string Daily_Shift_Code { get; set; } 
		[DataMappingAttribute("History_Shift_Code", true, false)]
		public string History_Shift_Code { get; set; } 
		[DataMappingAttribute("Scheduled_Shift_Code", true, false)]
		public string Scheduled_Shift_Code { get; set; } 
		[DataMappingAttribute("Employee_Shift_Code", true, false)]
		public string Employee_Shift_Code { get; set; } 
		/// <summary>
		/// Daily_Shift_Date, Daily_Start_Date and Daily_Start_Time are separate nullable DateTime
		/// values, so a single start instant has to be built from more than one property.
		/// </summary>
		[DataMappingAttribute("Daily_Shift_Date", true, false)]
		public DateTime? Daily_Shift_Date { get; set; } 
		[DataMappingAttribute("Daily_Start_Date", true, false)]
		public DateTime? Daily_Start_Date { get; set; } 
		[DataMappingAttribute("Daily_Start_Time", true, false)]
		public DateTime? Daily_Start_Time { get; set; } 
		/// <summary>
		/// Daily_Time is the only int? among the otherwise DateTime? daily values, and its unit is
		/// not set by this class.
		/// </summary>
		[DataMappingAttribute("Daily_Time", true, false)]
        public int? Daily_Time { get; set; } 
		/// <summary>
		/// Contracted hours are DateTime? rather than a number or TimeSpan, in Employee, Scheduled,
		/// History and Daily variants, each null on its own when absent; the type itself carries no
		/// duration unit.
		/// </summary>
		[DataMappingAttribute("Employee_Contracted_Hours", true, false)]
		public DateTime? Employee_Contracted_Hours { get; set; } 
		[DataMappingAttribute("Scheduled_Contracted_Hours", true, false)]
		public DateTime? Scheduled_Contracted_Hours { get; set; } 
		[DataMappingAttribute("History_Contracted_Hours", true, false)]
		public DateTime? History_Contracted_Hours { get; set; } 
		[DataMappingAttribute("Daily_Contracted_Hours", true, false)]
		public DateTime? Daily_Contracted_Hours { get; set; } 
		/// <summary>
		/// WKD numbers are int? in Daily, Scheduled and History variants with no Employee one, so
		/// each can be null independently of the others.
		/// </summary>
		[DataMappingAttribute("Daily_WKD_No", true, false)]
		public int? Daily_WKD_No { get; set; } 
		[DataMappingAttribute("Scheduled_WKD_No", true, false)]
		public int? Scheduled_WKD_No { get; set; } 
		[DataMappingAttribute("History_WKD_No", true, false)]
		public int? History_WKD_No { get; set; } 
    }
    #endregion

    #region Proc Param Class Object - use function spl_it5_isys_itime_GetEmployeeShiftParams
    #endregion
}
