/*
 * Holds one row of the Overtime_Group_Shift table. After a code, a name and a few flags, the
 * columns repeat in five numbered slots of two kinds. Each Fixed slot has an H time, a C string
 * and an A char. Each Zoned slot has S and F times plus C and A. Every property maps by
 * DataMapping to its same-named column. Only the constructor does any work: it presets the target
 * time and the five Fixed H times, so a new object does not report those six as null.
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
	/// Creates an object to store a single row of the table 'Overtime_Group_Shift'
	/// </summary>
	[TableMapping("Overtime_Group_Shift", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Overtime_Group_Shift))]
	public class Overtime_Group_ShiftDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Overtime_Group_ShiftDTO>, IOvertime_Group_ShiftDTO
	{
		/// <summary>
		/// The row's single key is a string, and it is null until assigned.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("OGS_Code", true, false, null, null)]
		public string OGS_Code { get; set; }
		
		[DataMapping("OGS_Name", true, false, null, null)]
		public string OGS_Name { get; set; }
		
		/// <summary>
		/// The char? flags have no default, so they read null on a new instance until a value is
		/// loaded or set.
		/// </summary>
		[DataMapping("OGS_Contracted", true, false, null, null)]
		public char? OGS_Contracted { get; set; }
		
		/// <summary>
		/// This time is typed DateTime? and is preset by the constructor rather than left null.
		/// </summary>
		[DataMapping("OGS_Target_Hours", true, false, null, null)]
		public DateTime? OGS_Target_Hours { get; set; }
		
		/// <summary>
		/// Slot 1 of 5: H is preset by the constructor, while C and A stay null.
		/// </summary>
		[DataMapping("OGS_Fixed_H1", true, false, null, null)]
		public DateTime? OGS_Fixed_H1 { get; set; }
		
		[DataMapping("OGS_Fixed_C1", true, false, null, null)]
		public string OGS_Fixed_C1 { get; set; }
		
		[DataMapping("OGS_Fixed_A1", true, false, null, null)]
		public char? OGS_Fixed_A1 { get; set; }
		
		[DataMapping("OGS_Fixed_H2", true, false, null, null)]
		public DateTime? OGS_Fixed_H2 { get; set; }
		
		[DataMapping("OGS_Fixed_C2", true, false, null, null)]
		public string OGS_Fixed_C2 { get; set; }
		
		[DataMapping("OGS_Fixed_A2", true, false, null, null)]
		public char? OGS_Fixed_A2 { get; set; }
		
		[DataMapping("OGS_Fixed_H3", true, false, null, null)]
		public DateTime? OGS_Fixed_H3 { get; set; }
		
		[DataMapping("OGS_Fixed_C3", true, false, null, null)]
		public string OGS_Fixed_C3 { get; set; }
		
		[DataMapping("OGS_Fixed_A3", true, false, null, null)]
		public char? OGS_Fixed_A3 { get; set; }
		
		[DataMapping("OGS_Fixed_H4", true, false, null, null)]
		public DateTime? OGS_Fixed_H4 { get; set; }
		
		[DataMapping("OGS_Fixed_C4", true, false, null, null)]
		public string OGS_Fixed_C4 { get; set; }
		
		[DataMapping("OGS_Fixed_A4", true, false, null, null)]
		public char? OGS_Fixed_A4 { get; set; }
		
		[DataMapping("OGS_Fixed_H5", true, false, null, null)]
		public DateTime? OGS_Fixed_H5 { get; set; }
		
		[DataMapping("OGS_Fixed_C5", true, false, null, null)]
		public string OGS_Fixed_C5 { get; set; }
		
		[DataMapping("OGS_Fixed_A5", true, false, null, null)]
		public char? OGS_Fixed_A5 { get; set; }
		
		/// <summary>
		/// Unlike the Fixed H times, the Zoned S and F times are not preset, so all ten stay null
		/// on a new instance.
		/// </summary>
		[DataMapping("OGS_Zoned_S1", true, false, null, null)]
		public DateTime? OGS_Zoned_S1 { get; set; }
		
		[DataMapping("OGS_Zoned_F1", true, false, null, null)]
		public DateTime? OGS_Zoned_F1 { get; set; }
		
		[DataMapping("OGS_Zoned_C1", true, false, null, null)]
		public string OGS_Zoned_C1 { get; set; }
		
		[DataMapping("OGS_Zoned_A1", true, false, null, null)]
		public char? OGS_Zoned_A1 { get; set; }
		
		[DataMapping("OGS_Zoned_S2", true, false, null, null)]
		public DateTime? OGS_Zoned_S2 { get; set; }
		
		[DataMapping("OGS_Zoned_F2", true, false, null, null)]
		public DateTime? OGS_Zoned_F2 { get; set; }
		
		[DataMapping("OGS_Zoned_C2", true, false, null, null)]
		public string OGS_Zoned_C2 { get; set; }
		
		[DataMapping("OGS_Zoned_A2", true, false, null, null)]
		public char? OGS_Zoned_A2 { get; set; }
		
		[DataMapping("OGS_Zoned_S3", true, false, null, null)]
		public DateTime? OGS_Zoned_S3 { get; set; }
		
		[DataMapping("OGS_Zoned_F3", true, false, null, null)]
		public DateTime? OGS_Zoned_F3 { get; set; }
		
		[DataMapping("OGS_Zoned_C3", true, false, null, null)]
		public string OGS_Zoned_C3 { get; set; }
		
		[DataMapping("OGS_Zoned_A3", true, false, null, null)]
		public char? OGS_Zoned_A3 { get; set; }
		
		[DataMapping("OGS_Zoned_S4", true, false, null, null)]
		public DateTime? OGS_Zoned_S4 { get; set; }
		
		[DataMapping("OGS_Zoned_F4", true, false, null, null)]
		public DateTime? OGS_Zoned_F4 { get; set; }
		
		[DataMapping("OGS_Zoned_C4", true, false, null, null)]
		public string OGS_Zoned_C4 { get; set; }
		
		[DataMapping("OGS_Zoned_A4", true, false, null, null)]
		public char? OGS_Zoned_A4 { get; set; }
		
		[DataMapping("OGS_Zoned_S5", true, false, null, null)]
		public DateTime? OGS_Zoned_S5 { get; set; }
		
		[DataMapping("OGS_Zoned_F5", true, false, null, null)]
		public DateTime? OGS_Zoned_F5 { get; set; }
		
		[DataMapping("OGS_Zoned_C5", true, false, null, null)]
		public string OGS_Zoned_C5 { get; set; }
		
		[DataMapping("OGS_Zoned_A5", true, false, null, null)]
		public char? OGS_Zoned_A5 { get; set; }
		
		/// <summary>
		/// The Fixed1 and Zoned1 A flags are separate char? columns, one per slot, apart from the
		/// Fixed_A and Zoned_A flags above.
		/// </summary>
		[DataMapping("OGS_Fixed1_A1", true, false, null, null)]
		public char? OGS_Fixed1_A1 { get; set; }
		
		[DataMapping("OGS_Fixed1_A2", true, false, null, null)]
		public char? OGS_Fixed1_A2 { get; set; }
		
		[DataMapping("OGS_Fixed1_A3", true, false, null, null)]
		public char? OGS_Fixed1_A3 { get; set; }
		
		[DataMapping("OGS_Fixed1_A4", true, false, null, null)]
		public char? OGS_Fixed1_A4 { get; set; }
		
		[DataMapping("OGS_Fixed1_A5", true, false, null, null)]
		public char? OGS_Fixed1_A5 { get; set; }
		
		[DataMapping("OGS_Zoned1_A1", true, false, null, null)]
		public char? OGS_Zoned1_A1 { get; set; }
		
		[DataMapping("OGS_Zoned1_A2", true, false, null, null)]
		public char? OGS_Zoned1_A2 { get; set; }
		
		[DataMapping("OGS_Zoned1_A3", true, false, null, null)]
		public char? OGS_Zoned1_A3 { get; set; }
		
		[DataMapping("OGS_Zoned1_A4", true, false, null, null)]
		public char? OGS_Zoned1_A4 { get; set; }
		
		[DataMapping("OGS_Zoned1_A5", true, false, null, null)]
		public char? OGS_Zoned1_A5 { get; set; }
		
		/// <summary>
		/// This is another char? flag, and it is null by default.
		/// </summary>
		[DataMapping("OGS_OTTimedTarget", true, false, null, null)]
		public char? OGS_OTTimedTarget { get; set; }
		
		/// <summary>
		/// Runs the base constructor first, then presets six DateTime? properties. Every other
		/// property keeps its type default.
		/// </summary>
		public Overtime_Group_ShiftDTO() : base()
		{
			// The value is 1 Jan 1900 at 00:00:00. On a new instance OGS_Target_Hours.HasValue is
			// true, while OGS_Zoned_S1 is still null.
			this.OGS_Target_Hours = new DateTime(1900, 1, 1);
			// H1 to H5 all get the same midnight value, so a slot nobody has set is told apart
			// from a set one only by its value, not by null.
			this.OGS_Fixed_H1 = new DateTime(1900, 1, 1);
			this.OGS_Fixed_H2 = new DateTime(1900, 1, 1);
			this.OGS_Fixed_H3 = new DateTime(1900, 1, 1);
			this.OGS_Fixed_H4 = new DateTime(1900, 1, 1);
			this.OGS_Fixed_H5 = new DateTime(1900, 1, 1);
		}

	}
}
