using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the AttgridisHalfPaySick stored procedure
	/// </summary> 
	[Entity(typeof(AttgridisHalfPaySick))]
	public class AttgridisHalfPaySickDTO : IAttgridisHalfPaySickDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result of stored proc 'AttgridisHalfPaySick'
        /// Field: 'AST_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("AST_Time", true, false)]
		public int AST_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridisHalfPaySick'
        /// Field: 'AST_Days'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("AST_Days", true, false)]
		public decimal AST_Days { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridisHalfPaySick'
        /// Field: 'AST_ABR_Time'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("AST_ABR_Time", true, false)]
		public int AST_ABR_Time { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridisHalfPaySick'
        /// Field: 'AST_ABR_Days'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("AST_ABR_Days", true, false)]
		public decimal AST_ABR_Days { get; set; }
		#endregion
	}
}
