/*
 * Extends the Shift_Records mapping inherited from Shift_RecordsDTO with WKD_Name, WKD_Start and
 * WKD_Finish, each tagged with the table name 'Working Days', and an untagged integer
 * Activity_Count. It declares no TableMappingAttribute of its own.
 */
using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(Shift_RecordsWorkingDays))]
	public class Shift_RecordsWorkingDaysDTO : Shift_RecordsDTO, IShift_RecordsWorkingDaysDTO
	{
		[DataMappingAttribute("WKD_Name", true, false, "Working Days")]
		public string WKD_Name { get; set; } 
		
		[DataMappingAttribute("WKD_Start", true, false, "Working Days")]
		public DateTime? WKD_Start { get; set; } 
		
		[DataMappingAttribute("WKD_Finish", true, false, "Working Days")]
		public DateTime? WKD_Finish { get; set; } 

		[DataMappingAttribute("Activity_Count", true, false)]
		public int Activity_Count { get; set; } 	   
	}
}
