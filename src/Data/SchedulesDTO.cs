/*
 * Holds one row of the Schedules table: a code, a description, a start and a finish time for each
 * weekday, and an open flag. Every property maps by DataMapping to its same-named column. The
 * constructor presets all fourteen times and the flag, so a new object reports values where the
 * Overtime class leaves its char? flags null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Schedules'
	/// </summary>
	[TableMapping("Schedules", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Schedules))]
	public class SchedulesDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<SchedulesDTO>, ISchedulesDTO
	{
		/// <summary>
		/// The single key is a string, and it is null until assigned.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("SCH_Code", true, false, null, null)]
		public string SCH_Code { get; set; }
		
		[DataMapping("SCH_Description", true, false, null, null)]
		public string SCH_Description { get; set; }
		
		/// <summary>
		/// Each day has a Start and a Finish of type DateTime?, Monday through Sunday. Nothing here
		/// checks that a finish comes after its start.
		/// </summary>
		[DataMapping("SCH_Mon_Start", true, false, null, null)]
		public DateTime? SCH_Mon_Start { get; set; }
		
		[DataMapping("SCH_Mon_Finish", true, false, null, null)]
		public DateTime? SCH_Mon_Finish { get; set; }
		
		[DataMapping("SCH_Tue_Start", true, false, null, null)]
		public DateTime? SCH_Tue_Start { get; set; }
		
		[DataMapping("SCH_Tue_Finish", true, false, null, null)]
		public DateTime? SCH_Tue_Finish { get; set; }
		
		[DataMapping("SCH_Wed_Start", true, false, null, null)]
		public DateTime? SCH_Wed_Start { get; set; }
		
		[DataMapping("SCH_Wed_Finish", true, false, null, null)]
		public DateTime? SCH_Wed_Finish { get; set; }
		
		[DataMapping("SCH_Thu_Start", true, false, null, null)]
		public DateTime? SCH_Thu_Start { get; set; }
		
		[DataMapping("SCH_Thu_Finish", true, false, null, null)]
		public DateTime? SCH_Thu_Finish { get; set; }
		
		[DataMapping("SCH_Fri_Start", true, false, null, null)]
		public DateTime? SCH_Fri_Start { get; set; }
		
		[DataMapping("SCH_Fri_Finish", true, false, null, null)]
		public DateTime? SCH_Fri_Finish { get; set; }
		
		[DataMapping("SCH_Sat_Start", true, false, null, null)]
		public DateTime? SCH_Sat_Start { get; set; }
		
		[DataMapping("SCH_Sat_Finish", true, false, null, null)]
		public DateTime? SCH_Sat_Finish { get; set; }
		
		[DataMapping("SCH_Sun_Start", true, false, null, null)]
		public DateTime? SCH_Sun_Start { get; set; }
		
		[DataMapping("SCH_Sun_Finish", true, false, null, null)]
		public DateTime? SCH_Sun_Finish { get; set; }
		
		/// <summary>
		/// This is a char? flag that the constructor presets to a char value instead of null.
		/// </summary>
		[DataMapping("SCH_Open", true, false, null, null)]
		public char? SCH_Open { get; set; }
		
		/// <summary>
		/// Runs the base constructor, then fills all fourteen times and the flag.
		/// </summary>
		public SchedulesDTO() : base()
		{
			// The local is the character with code 0, used only for SCH_Open.
			char a = '\0';
			// new DateTime(1900, 1, 1, 0, 0, 0) equals new DateTime(1900, 1, 1), which is midnight
			// on 1 Jan 1900. All fourteen times therefore start equal, with HasValue true.
			this.SCH_Mon_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Mon_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Tue_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Tue_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Wed_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Wed_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Thu_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Thu_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Fri_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Fri_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Sat_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Sat_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Sun_Start = new DateTime(1900, 1, 1, 0, 0, 0);
			this.SCH_Sun_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
			// This wraps '\0' in char?, so SCH_Open.HasValue is true and its Value is the code-0
			// character. It is not null.
			this.SCH_Open = new char?(a);
		}

	}
}
