using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the Attgridload stored procedure
	/// </summary> 
	[Entity(typeof(Attgridload))]
	public class AttgridloadDTO : IAttgridloadDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_ClockNumber'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("EMP_ClockNumber", true, false)]
		public int EMP_ClockNumber { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Shift_Date'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("Shift_Date", true, false)]
		public DateTime Shift_Date { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_Forename'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("EMP_Forename", true, false)]
		public string EMP_Forename { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_Surname'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("EMP_Surname", true, false)]
		public string EMP_Surname { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 4
		/// </summary>
		[DataMapping("DYR_WKD_Code", true, false)]
		public string DYR_WKD_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_Shift_Date'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 5
		/// </summary>
		[DataMapping("DYR_Shift_Date", true, false)]
		public DateTime DYR_Shift_Date { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_Start_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 6
		/// </summary>
		[DataMapping("DYR_Start_Time", true, false)]
		public DateTime DYR_Start_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_Clocked_Late'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 7
		/// </summary>
		[DataMapping("DYR_Clocked_Late", true, false)]
		public string DYR_Clocked_Late { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 8
		/// </summary>
		[DataMapping("DYR_Time", true, false)]
		public int DYR_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_ROT_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 9
		/// </summary>
		[DataMapping("EMP_ROT_Code", true, false)]
		public string EMP_ROT_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DYR_Start_Date'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 10
		/// </summary>
		[DataMapping("DYR_Start_Date", true, false)]
		public DateTime DYR_Start_Date { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'ROT_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 11
		/// </summary>
		[DataMapping("ROT_Name", true, false)]
		public string ROT_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'CMP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 12
		/// </summary>
		[DataMapping("CMP_Name", true, false)]
		public string CMP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'DEP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 13
		/// </summary>
		[DataMapping("DEP_Name", true, false)]
		public string DEP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'SDP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 14
		/// </summary>
		[DataMapping("SDP_Name", true, false)]
		public string SDP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'CC_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 15
		/// </summary>
		[DataMapping("CC_Name", true, false)]
		public string CC_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'ACT_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 16
		/// </summary>
		[DataMapping("ACT_Name", true, false)]
		public string ACT_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'ABR_COUNT'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 17
		/// </summary>
		[DataMapping("ABR_COUNT", true, false)]
		public int ABR_COUNT { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'ABQ_COUNT'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 18
		/// </summary>
		[DataMapping("ABQ_COUNT", true, false)]
		public int ABQ_COUNT { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Holiday'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 19
		/// </summary>
		[DataMapping("Holiday", true, false)]
		public int Holiday { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'H_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 20
		/// </summary>
		[DataMapping("H_Time", true, false)]
		public int H_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Absence'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 21
		/// </summary>
		[DataMapping("Absence", true, false)]
		public int Absence { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'A_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 22
		/// </summary>
		[DataMapping("A_Time", true, false)]
		public int A_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'AbsencePaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 23
		/// </summary>
		[DataMapping("AbsencePaid", true, false)]
		public int AbsencePaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Ap_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 24
		/// </summary>
		[DataMapping("Ap_Time", true, false)]
		public int Ap_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Sick'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 25
		/// </summary>
		[DataMapping("Sick", true, false)]
		public int Sick { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'S_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 26
		/// </summary>
		[DataMapping("S_Time", true, false)]
		public int S_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'SickPaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 27
		/// </summary>
		[DataMapping("SickPaid", true, false)]
		public int SickPaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Sp_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 28
		/// </summary>
		[DataMapping("Sp_Time", true, false)]
		public int Sp_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 29
		/// </summary>
		[DataMapping("WKD_Code", true, false)]
		public string WKD_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'WKD_Contracted_Hours'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 30
		/// </summary>
		[DataMapping("WKD_Contracted_Hours", true, false)]
		public DateTime WKD_Contracted_Hours { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_CMP_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 31
		/// </summary>
		[DataMapping("EMP_CMP_Code", true, false)]
		public string EMP_CMP_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_DEP_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 32
		/// </summary>
		[DataMapping("EMP_DEP_Code", true, false)]
		public string EMP_DEP_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_SUB_DEP_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 33
		/// </summary>
		[DataMapping("EMP_SUB_DEP_Code", true, false)]
		public string EMP_SUB_DEP_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_CC_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 34
		/// </summary>
		[DataMapping("EMP_CC_Code", true, false)]
		public string EMP_CC_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'EMP_ACT_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 35
		/// </summary>
		[DataMapping("EMP_ACT_Code", true, false)]
		public string EMP_ACT_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Source'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 36
		/// </summary>
		[DataMapping("Source", true, false)]
		public string Source { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Shift_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 37
		/// </summary>
		[DataMapping("Shift_Code", true, false)]
		public string Shift_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Contracted_Minutes'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 38
		/// </summary>
		[DataMapping("Contracted_Minutes", true, false)]
		public int Contracted_Minutes { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Shift_WasWorked'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 39
		/// </summary>
		[DataMapping("Shift_WasWorked", true, false)]
		public char Shift_WasWorked { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'multicount'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 40
		/// </summary>
		[DataMapping("multicount", true, false)]
		public int multicount { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Shift_WasClocked'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 41
		/// </summary>
		[DataMapping("Shift_WasClocked", true, false)]
		public char Shift_WasClocked { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Shift_Minutes'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 42
		/// </summary>
		[DataMapping("Shift_Minutes", true, false)]
		public int Shift_Minutes { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'Attgridload'
        /// Field: 'Was_Rescheduled'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 43
		/// </summary>
		[DataMapping("Was_Rescheduled", true, false)]
		public int Was_Rescheduled { get; set; }
		#endregion
	}
}
