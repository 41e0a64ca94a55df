using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the AttgridgetData stored procedure
	/// </summary> 
	[Entity(typeof(AttgridgetData))]
	public class AttgridgetDataDTO : IAttgridgetDataDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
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
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'EMP_Forename'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("EMP_Forename", true, false)]
		public string EMP_Forename { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'EMP_Surname'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("EMP_Surname", true, false)]
		public string EMP_Surname { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DYR_WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("DYR_WKD_Code", true, false)]
		public string DYR_WKD_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DYR_Shift_Date'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 4
		/// </summary>
		[DataMapping("DYR_Shift_Date", true, false)]
		public DateTime DYR_Shift_Date { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DYR_Start_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 5
		/// </summary>
		[DataMapping("DYR_Start_Time", true, false)]
		public DateTime DYR_Start_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DYR_Clocked_Late'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 6
		/// </summary>
		[DataMapping("DYR_Clocked_Late", true, false)]
		public int DYR_Clocked_Late { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'EMP_ROT_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 7
		/// </summary>
		[DataMapping("EMP_ROT_Code", true, false)]
		public string EMP_ROT_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DYR_Start_Date'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 8
		/// </summary>
		[DataMapping("DYR_Start_Date", true, false)]
		public DateTime DYR_Start_Date { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'ROT_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 9
		/// </summary>
		[DataMapping("ROT_Name", true, false)]
		public string ROT_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'CMP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 10
		/// </summary>
		[DataMapping("CMP_Name", true, false)]
		public string CMP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'DEP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 11
		/// </summary>
		[DataMapping("DEP_Name", true, false)]
		public string DEP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SDP_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 12
		/// </summary>
		[DataMapping("SDP_Name", true, false)]
		public string SDP_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'CC_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 13
		/// </summary>
		[DataMapping("CC_Name", true, false)]
		public string CC_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'ACT_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 14
		/// </summary>
		[DataMapping("ACT_Name", true, false)]
		public string ACT_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'Holiday'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 15
		/// </summary>
		[DataMapping("Holiday", true, false)]
		public int Holiday { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'HolidayDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 16
		/// </summary>
		[DataMapping("HolidayDays", true, false)]
		public double HolidayDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'HolidayPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 17
		/// </summary>
		[DataMapping("HolidayPeriod", true, false)]
		public char HolidayPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'Absence'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 18
		/// </summary>
		[DataMapping("Absence", true, false)]
		public int Absence { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SubAbsence'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 19
		/// </summary>
		[DataMapping("SubAbsence", true, false)]
		public int SubAbsence { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'AbsenceDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 20
		/// </summary>
		[DataMapping("AbsenceDays", true, false)]
		public double AbsenceDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'AbsencePeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 21
		/// </summary>
		[DataMapping("AbsencePeriod", true, false)]
		public char AbsencePeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'AbsencePaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 22
		/// </summary>
		[DataMapping("AbsencePaid", true, false)]
		public int AbsencePaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SubAbsencePaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 23
		/// </summary>
		[DataMapping("SubAbsencePaid", true, false)]
		public int SubAbsencePaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'AbsencePaidDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 24
		/// </summary>
		[DataMapping("AbsencePaidDays", true, false)]
		public double AbsencePaidDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'AbsencePaidPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 25
		/// </summary>
		[DataMapping("AbsencePaidPeriod", true, false)]
		public char AbsencePaidPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'Sick'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 26
		/// </summary>
		[DataMapping("Sick", true, false)]
		public int Sick { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SubSick'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 27
		/// </summary>
		[DataMapping("SubSick", true, false)]
		public int SubSick { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SickDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 28
		/// </summary>
		[DataMapping("SickDays", true, false)]
		public double SickDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SickPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 29
		/// </summary>
		[DataMapping("SickPeriod", true, false)]
		public char SickPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SickPaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 30
		/// </summary>
		[DataMapping("SickPaid", true, false)]
		public int SickPaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SubSickPaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 31
		/// </summary>
		[DataMapping("SubSickPaid", true, false)]
		public int SubSickPaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SickPaidDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 32
		/// </summary>
		[DataMapping("SickPaidDays", true, false)]
		public double SickPaidDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'SickPaidPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 33
		/// </summary>
		[DataMapping("SickPaidPeriod", true, false)]
		public char SickPaidPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqHoliday'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 34
		/// </summary>
		[DataMapping("reqHoliday", true, false)]
		public int reqHoliday { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqHolidayDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 35
		/// </summary>
		[DataMapping("reqHolidayDays", true, false)]
		public double reqHolidayDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqHolidayPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 36
		/// </summary>
		[DataMapping("reqHolidayPeriod", true, false)]
		public char reqHolidayPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsence'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 37
		/// </summary>
		[DataMapping("reqAbsence", true, false)]
		public int reqAbsence { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsenceDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 38
		/// </summary>
		[DataMapping("reqAbsenceDays", true, false)]
		public double reqAbsenceDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsencePeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 39
		/// </summary>
		[DataMapping("reqAbsencePeriod", true, false)]
		public char reqAbsencePeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsencePaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 40
		/// </summary>
		[DataMapping("reqAbsencePaid", true, false)]
		public int reqAbsencePaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsencePaidDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 41
		/// </summary>
		[DataMapping("reqAbsencePaidDays", true, false)]
		public double reqAbsencePaidDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqAbsencePaidPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 42
		/// </summary>
		[DataMapping("reqAbsencePaidPeriod", true, false)]
		public char reqAbsencePaidPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSick'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 43
		/// </summary>
		[DataMapping("reqSick", true, false)]
		public int reqSick { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSickDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 44
		/// </summary>
		[DataMapping("reqSickDays", true, false)]
		public double reqSickDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSickPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 45
		/// </summary>
		[DataMapping("reqSickPeriod", true, false)]
		public char reqSickPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSickPaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 46
		/// </summary>
		[DataMapping("reqSickPaid", true, false)]
		public int reqSickPaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSickPaidDays'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 47
		/// </summary>
		[DataMapping("reqSickPaidDays", true, false)]
		public double reqSickPaidDays { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'reqSickPaidPeriod'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 48
		/// </summary>
		[DataMapping("reqSickPaidPeriod", true, false)]
		public char reqSickPaidPeriod { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 49
		/// </summary>
		[DataMapping("WKD_Code", true, false)]
		public string WKD_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridgetData'
        /// Field: 'WKD_Contracted_Hours'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 50
		/// </summary>
		[DataMapping("WKD_Contracted_Hours", true, false)]
		public DateTime WKD_Contracted_Hours { get; set; }
		#endregion
	}
}
