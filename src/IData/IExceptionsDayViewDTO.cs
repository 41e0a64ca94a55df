/*
 * A narrower exception row for a day view. It omits terminal, id and critical, and adds the type
 * name alongside the type code.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IExceptionsDayViewDTO
   {
        #region Fields 

        int EXC_Code { get; set; }
		
		string EXC_EXT_Code { get; set; }
		
		int? EXC_Clock_No { get; set; }
		
		char EXC_Raise { get; set; }
		
		DateTime? EXC_Date { get; set; }
		
		DateTime? EXC_Time { get; set; }
		
		string EXC_Detail { get; set; }
		
		DateTime? EXC_Shift_Date { get; set; }
		
		/// <summary>
		/// This member is named WKD_Code, not EXC_WKD_Code as on the full exception record.
		/// </summary>
		string WKD_Code { get; set; }
		
		string EXT_Name { get; set; }
		
		#endregion

    }
}
