/*
 * Holds one row of the Fatigue_Management_Info table as a plain property bag with no logic of its
 * own. TableMapping names the table, Entity links the class to the business FatigueInfo type, and
 * each DataMapping attribute ties a property to the column of the same name.
 */
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'FatigueInfoDTO'
	/// </summary>
	[TableMapping("Fatigue_Management_Info", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.FatigueInfo))]
	public class FatigueInfoDTO : iTimeBusinessLayer.Helper.BaseKeyFull<FatigueInfoDTO>, IFatigueInfoDTO
	{
		/// <summary>
		/// FMI_PSE_ID and FMI_SEQ_ID both carry TableUniqueKey, so this class has two key-marked
		/// properties. As plain ints they read 0 until assigned.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("FMI_PSE_ID", true, false, null, null)]
		public virtual int FMI_PSE_ID { get; set; }
		
		[TableUniqueKey()]
		[DataMapping("FMI_SEQ_ID", true, false, null, null)]
		public virtual int FMI_SEQ_ID { get; set; }
		
		/// <summary>
		/// The three measures are decimal?, so a row can carry null for any of them, unlike the int
		/// key fields.
		/// </summary>
		[DataMapping("FMI_FLA_Minutes", true, false, null, null)]
		public virtual decimal? FMI_FLA_Minutes { get; set; }
		
		[DataMapping("FMI_DescentLength", true, false, null, null)]
		public virtual decimal? FMI_DescentLength { get; set; }
		
		[DataMapping("FMI_DescentAltitude", true, false, null, null)]
		public virtual decimal? FMI_DescentAltitude { get; set; }
		
		/// <summary>
		/// String columns stay null until assigned, and nothing here checks their length or format.
		/// </summary>
		[DataMapping("FMI_DepartureAirport", true, false, null, null)]
		public virtual string FMI_DepartureAirport { get; set; }
		
		[DataMapping("FMI_ArrivalAirport", true, false, null, null)]
		public virtual string FMI_ArrivalAirport { get; set; }
		
		/// <summary>
		/// Each code is stored beside its description, and nothing in this class keeps a pair
		/// consistent.
		/// </summary>
		[DataMapping("FMI_DutyTypeCode", true, false, null, null)]
		public virtual string FMI_DutyTypeCode { get; set; }
		
		[DataMapping("FMI_DutyTypeDescription", true, false, null, null)]
		public virtual string FMI_DutyTypeDescription { get; set; }
		
		[DataMapping("FMI_SectorCode", true, false, null, null)]
		public virtual string FMI_SectorCode { get; set; }
		
		[DataMapping("FMI_SectorDescription", true, false, null, null)]
		public virtual string FMI_SectorDescription { get; set; }
		

	}
}
