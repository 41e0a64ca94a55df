/*
 * Describes one raised exception: numeric code, type code, optional clock number, terminal and id.
 * It also carries raise and critical flags, date, time, detail text, shift date and WKD code.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IExceptionsDTO
   {
        #region Fields 

        int EXC_Code { get; set; }
		
		string EXC_EXT_Code { get; set; }
		
		int? EXC_Clock_No { get; set; }
		
		string EXC_Terminal { get; set; }
		
		/// <summary>
		/// Raise and Critical here are non-nullable char, whereas the matching flags on the
		/// exception type are char?.
		/// </summary>
		char EXC_Raise { get; set; }
		
		char EXC_Critical { get; set; }
		
		string EXC_Id { get; set; }
		
		DateTime? EXC_Date { get; set; }
		
		DateTime? EXC_Time { get; set; }
		
		string EXC_Detail { get; set; }
		
		DateTime? EXC_Shift_Date { get; set; }
		
		string EXC_WKD_Code { get; set; }
		
		#endregion

    }
}
