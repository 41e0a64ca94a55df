using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the stored procedure 'DailyNotesDayView'
	/// </summary> 
	[Entity(typeof(DailyNotesDayView))]
	public class Daily_NotesDayViewDTO : IDayViewDaily_NotesDTO
	{
		
		#region Public Properties

		/// <summary>
		/// Create property for table column 'DNO_Id'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Id'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("DNO_Id", false, false)]
		[TableUniqueKey]
		public int DNO_Id { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_WKD_Code'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_WKD_Code'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 1
		/// </summary>
		[DataMapping("DNO_WKD_Code", true, false)]
		public string DNO_WKD_Code { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_Origin'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Origin'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 2
		/// </summary>
		[DataMapping("DNO_Origin", true, false)]
		public string DNO_Origin { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_Origin_Type'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Origin_Type'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 3
		/// </summary>
		[DataMapping("DNO_Origin_Type", true, false)]
		public string DNO_Origin_Type { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_Username'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Username'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 4
		/// </summary>
		[DataMapping("DNO_Username", true, false)]
		public string DNO_Username { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_Created'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Created'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 5
		/// </summary>
		[DataMapping("DNO_Created", true, false)]
		public DateTime DNO_Created { get; set; }
		/// <summary>
		/// Create property for table column 'DNO_Detail'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'DNO_Detail'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 6
		/// </summary>
		[DataMapping("DNO_Detail", true, false)]
		public string DNO_Detail { get; set; }
		/// <summary>
		/// Create property for table column 'SIT_Description'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'SIT_Description'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 7
		/// </summary>
		[DataMapping("SIT_Description", true, false)]
		public string SIT_Description { get; set; }
		/// <summary>
		/// Create property for table column 'NTY_Description'
        /// Result of stored proc 'DailyNotesDayView'
        /// Field: 'NTY_Description'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 8
		/// </summary>
		[DataMapping("NTY_Description", true, false)]
		public string NTY_Description { get; set; }
		#endregion

		
		#region Public Methods

		/// <summary>
		/// Creates an empty instance
		/// </summary>
		public Daily_NotesDayViewDTO()
		{
		}
		/// <summary>
		/// Creates an empty instance; the arguments are not used
		/// </summary>
		public Daily_NotesDayViewDTO(int clockNo, int originId, string origin, string originType, DateTime ShiftDate, string wkdCode):this()
		{
		}
		#endregion
	}
}
