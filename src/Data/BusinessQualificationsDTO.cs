/*
 * Represents one dated Business Qualifications entry, a type and a detail text under a clock
 * number, keyed by the int BUS_Id and mapped to columns by attribute.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Business Qualifications", null, null)]
	[Entity(typeof(BusinessQualifications))]
	public class BusinessQualificationsDTO : BaseObject<BusinessQualificationsDTO>, IBusinessQualificationsDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("BUS_Id", false, false, null, null)]
		public int BUS_Id { get; set; }
		// Parent Key
		[DataMapping("BUS_Clock_No", true, false, null, null)]
		public int? BUS_Clock_No { get; set; }
		[DataMapping("BUS_DateFrom", true, false, null, null)]
		public DateTime? BUS_DateFrom { get; set; }
		[DataMapping("BUS_DateTo", true, false, null, null)]
		public DateTime? BUS_DateTo { get; set; }
		[DataMapping("BUS_Type", true, false, null, null)]
		public string BUS_Type { get; set; }
		[DataMapping("BUS_Detail", true, false, null, null)]
		public string BUS_Detail { get; set; }

		public BusinessQualificationsDTO()
		{
		}
		
		/// <summary>
		/// Runs the empty constructor and then sets only BUS_Clock_No, so BUS_Id stays 0 and the
		/// dates, type and detail stay null until assigned.
		/// </summary>
		public BusinessQualificationsDTO(int clockNo) : this()
		{
			BUS_Clock_No = clockNo;
		}
	}
}
