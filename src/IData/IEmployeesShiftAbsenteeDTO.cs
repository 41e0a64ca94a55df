/*
 * Links an employee clock number, a shift date and a WKD code to an optional absence code and a
 * nullable number of days.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IEmployeesShiftAbsenteeDTO
   {
        #region Fields 
		
		int? ABR_Code { get; set; }
		
		float? ABR_Days { get; set; }
		
		int EMP_ClockNumber { get; set; }
		
		DateTime SHR_Shift_Date { get; set; }

        string SHR_WKD_Code { get; set; }

        #endregion

    }
}
