/*
 * Carries one aggregate row per employee and shift, tagged with an Entity attribute naming
 * ICR_GetAggregates and implementing IICR_GetAggregatesDTO. Shift and rota columns come first,
 * followed by five groups: holiday, absence, absence paid, sick and sick paid. Each group has a
 * count, float days and a char period. All groups except holiday also have a Sub count. Every
 * property is a non-nullable value type or a string, so missing numbers read as zero.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(ICR_GetAggregates))]
	public class ICR_GetAggregatesDTO : IICR_GetAggregatesDTO
	{
		[DataMapping("EMP_ClockNumber", true)]
		public int EMP_ClockNumber { get; set; }

		[DataMapping("SHR_WKD_Code", true)]
		public string SHR_WKD_Code { get; set; }

		[DataMapping("SHR_Shift_Date", true)]
		public DateTime SHR_Shift_Date { get; set; }

		[DataMapping("SHR_Start_Time", true)]
		public DateTime SHR_Start_Time { get; set; }

		[DataMapping("SHR_Clocked_Late", true)]
		public char SHR_Clocked_Late { get; set; }

		[DataMapping("EMP_ROT_Code", true)]
		public string EMP_ROT_Code { get; set; }

		[DataMapping("Rota_WKD_Code", true)]
		public string Rota_WKD_Code { get; set; }

		/// <summary>
		/// Contracted hours are typed DateTime rather than a number, the same way the shift start
		/// time is held.
		/// </summary>
		[DataMapping("Rota_WKD_Contracted_Hours", true)]
		public DateTime Rota_WKD_Contracted_Hours { get; set; }

		[DataMapping("WRD_No", true)]
		public int WRD_No { get; set; }

		/// <summary>
		/// Holiday is the only group without a Sub count. The other groups follow the pattern int
		/// count, int Sub count, float days, char period.
		/// </summary>
		[DataMapping("Holiday", true)]
		public int Holiday { get; set; }

		[DataMapping("HolidayDays", true)]
		public float HolidayDays { get; set; }

		[DataMapping("HolidayPeriod", true)]
		public char HolidayPeriod { get; set; }

		[DataMapping("Absence", true)]
		public int Absence { get; set; }

		[DataMapping("SubAbsence", true)]
		public int SubAbsence { get; set; }

		[DataMapping("AbsenceDays", true)]
		public float AbsenceDays { get; set; }

		[DataMapping("AbsencePeriod", true)]
		public char AbsencePeriod { get; set; }

		[DataMapping("AbsencePaid", true)]
		public int AbsencePaid { get; set; }

		[DataMapping("SubAbsencePaid", true)]
		public int SubAbsencePaid { get; set; }

		[DataMapping("AbsencePaidDays", true)]
		public float AbsencePaidDays { get; set; }

		[DataMapping("AbsencePaidPeriod", true)]
		public char AbsencePaidPeriod { get; set; }

		/// <summary>
		/// Sick and SickPaid mirror the absence pair, each with its own Sub count, float days and
		/// char period.
		/// </summary>
		[DataMapping("Sick", true)]
		public int Sick { get; set; }

		[DataMapping("SubSick", true)]
		public int SubSick { get; set; }

		[DataMapping("SickDays", true)]
		public float SickDays { get; set; }

		[DataMapping("SickPeriod", true)]
		public char SickPeriod { get; set; }

		[DataMapping("SickPaid", true)]
		public int SickPaid { get; set; }

		[DataMapping("SubSickPaid", true)]
		public int SubSickPaid { get; set; }

		[DataMapping("SickPaidDays", true)]
		public float SickPaidDays { get; set; }

		[DataMapping("SickPaidPeriod", true)]
		public char SickPaidPeriod { get; set; }
	}
}
