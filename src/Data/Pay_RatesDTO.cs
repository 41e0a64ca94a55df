/*
 * Holds one row of the Pay_Rates table: an int key, a code, a description and two rates.
 */
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Pay_Rates'
	/// </summary>
	[TableMapping("Pay_Rates", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Pay_Rates))]
	public class Pay_RatesDTO : BaseObject<Pay_RatesDTO>, IPay_RatesDTO
	{
		/// <summary>
		/// The key is an int, so it reads 0 on a new instance.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("PRA_Id", false, false, null, null)]
		public int PRA_Id { get; set; }
		
		[DataMapping("PRA_Code", true, false, null, null)]
		public string PRA_Code { get; set; }
		
		[DataMapping("PRA_Description", true, false, null, null)]
		public string PRA_Description { get; set; }
		
		/// <summary>
		/// Both rates are non-nullable decimals. A new instance reads 0m for each, and neither can
		/// hold null.
		/// </summary>
		[DataMapping("PRA_Rate_1", true, false, null, null)]
		public decimal PRA_Rate_1 { get; set; }
		
		[DataMapping("PRA_Rate_2", true, false, null, null)]
		public decimal PRA_Rate_2 { get; set; }
		

	}
}
