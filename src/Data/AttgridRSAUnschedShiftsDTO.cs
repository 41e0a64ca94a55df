using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the AttgridRSAUnschedShifts stored procedure
	/// </summary> 
	[Entity(typeof(AttgridRSAUnschedShifts))]
	public class AttgridRSAUnschedShiftsDTO : IAttgridRSAUnschedShiftsDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result of stored proc 'AttgridRSAUnschedShifts'
        /// Field: 'SLR_Id'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("SLR_Id", true, false)]
		public int SLR_Id { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridRSAUnschedShifts'
        /// Field: 'SLR_SHR_WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("SLR_SHR_WKD_Code", true, false)]
		public string SLR_SHR_WKD_Code { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridRSAUnschedShifts'
        /// Field: 'SRS_SSA_Id'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("SRS_SSA_Id", true, false)]
		public int SRS_SSA_Id { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridRSAUnschedShifts'
        /// Field: 'SRS_USR_Name'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("SRS_USR_Name", true, false)]
		public string SRS_USR_Name { get; set; }
		/// <summary>
		///
        /// Result of stored proc 'AttgridRSAUnschedShifts'
        /// Field: 'SIT_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 4
		/// </summary>
		[DataMapping("SIT_Code", true, false)]
		public string SIT_Code { get; set; }
		#endregion
	}
}
