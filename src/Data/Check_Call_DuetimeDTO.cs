using System;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the Check_Call_DuetimeDTO table
	/// </summary> 
	[Entity(typeof(Check_Call_Duetime))]
	[TableMapping("Check_Call_DueTimes")]
	public class Check_Call_DuetimeDTO : BaseObject<Check_Call_DuetimeDTO>, ICheck_Call_DueTimesDTO
	{
		
		#region Public Properties

		/// <summary>
		/// Create table field 'CCD_Id'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_Id
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[TableUniqueKey]
		[DataMapping("CCD_Id", false, false)]
		public int CCD_Id { get; set; }
		/// <summary>
		/// Create table field 'CCD_ClockNo'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_ClockNo
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_ClockNo", true, false)]
		public int CCD_ClockNo { get; set; }
		/// <summary>
		/// Create table field 'CCD_CCP_Id'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_CCP_Id
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_CCP_Id", true, false)]
		public int CCD_CCP_Id { get; set; }
		/// <summary>
		/// Create table field 'CCD_DueTime'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_DueTime
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_DueTime", true, false)]
		public DateTime CCD_DueTime { get; set; }
		/// <summary>
		/// Create table field 'CCD_DueTimeEarly'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_DueTimeEarly
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_DueTimeEarly", true, false)]
		public DateTime CCD_DueTimeEarly { get; set; }
		/// <summary>
		/// Create table field 'CCD_DueTimeLate'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_DueTimeLate
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_DueTimeLate", true, false)]
		public DateTime CCD_DueTimeLate { get; set; }
		/// <summary>
		/// Create table field 'CCD_EXC_Code'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_EXC_Code
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_EXC_Code", true, false)]
		public int CCD_EXC_Code { get; set; }
		/// <summary>
		/// Create table field 'CCD_Group_Id'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_Group_Id
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_Group_Id", true, false)]
		public string CCD_Group_Id { get; set; }
		/// <summary>
		/// Create table field 'CCD_Group_GUID'
        /// No table alias
        /// Database Table: Check_Call_DueTimes
        /// Database Field: CCD_Group_GUID
        /// Result Set Index: n/a
        /// Result Set Column Index: n/a
        /// Can Be Null: false
        /// Data Type (IDbDataParameter): 
		/// </summary>
		[DataMapping("CCD_Group_GUID", true, false)]
		public Guid CCD_Group_GUID { get; set; }
		#endregion
	}
}
