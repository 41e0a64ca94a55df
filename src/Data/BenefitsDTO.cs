/*
 * Represents one dated Benefits row, a type and a detail text under a clock number, mapped column
 * by column through DataMapping attributes.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Benefits", null, null)]
	[Entity(typeof(Benefits))]
	public class BenefitsDTO : BaseObject<BenefitsDTO>, IBenefitsDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("BEN_Id", false, false, null, null)]
		public int BEN_Id { get; set; }
		// Parent Key
		[DataMapping("BEN_Clock_No", true, false, null, null)]
		public int? BEN_Clock_No { get; set; }
		[DataMapping("BEN_DateFrom", true, false, null, null)]
		public DateTime? BEN_DateFrom { get; set; }
		[DataMapping("BEN_DateTo", true, false, null, null)]
		public DateTime? BEN_DateTo { get; set; }
		[DataMapping("BEN_Type", true, false, null, null)]
		public string BEN_Type { get; set; }
		[DataMapping("BEN_Detail", true, false, null, null)]
		public string BEN_Detail { get; set; }

		public BenefitsDTO()
		{
		}
		
		/// <summary>
		/// Sets only the clock number, so BEN_Id stays 0 and the dates, type and detail stay null
		/// until filled in.
		/// </summary>
		public BenefitsDTO(int clockNo) : this()
		{
			BEN_Clock_No = clockNo;
		}
	}
}
