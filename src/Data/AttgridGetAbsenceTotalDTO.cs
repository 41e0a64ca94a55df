using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the AttgridGetAbsenceTotal stored procedure
	/// </summary> 
	[Entity(typeof(AttgridGetAbsenceTotal))]
	public class AttgridGetAbsenceTotalDTO : IAttgridGetAbsenceTotalDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_TYPE'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("A_TYPE", true, false)]
		public string A_TYPE { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("A_Time", true, false)]
		public int A_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_Time_Unpaid'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("A_Time_Unpaid", true, false)]
		public int A_Time_Unpaid { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_Period'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("A_Period", true, false)]
		public char A_Period { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_Days'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 4
		/// </summary>
		[DataMapping("A_Days", true, false)]
		public double A_Days { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridGetAbsenceTotal'
        /// Field: 'A_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 5
		/// </summary>
		[DataMapping("A_Code", true, false)]
		public int A_Code { get; set; }
		#endregion
	}
}
