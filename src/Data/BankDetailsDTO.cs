/*
 * Holds one Bank Details row under a clock number: a date range, a bank name, a sort code, an
 * account number and a building society reference, each mapped by attribute to the column of the
 * same name.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Bank Details", null, null)]
	[Entity(typeof(BankDetails))]
	public class BankDetailsDTO : BaseObject<BankDetailsDTO>, IBankDetailsDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("BNK_Id", false, false, null, null)]
		public int BNK_Id { get; set; }
		// Parent Key
		[DataMapping("BNK_Clock_No", true, false, null, null)]
		public int? BNK_Clock_No { get; set; }
		[DataMapping("BNK_DateFrom", true, false, null, null)]
		public DateTime? BNK_DateFrom { get; set; }
		[DataMapping("BNK_DateTo", true, false, null, null)]
		public DateTime? BNK_DateTo { get; set; }
		[DataMapping("BNK_Bank", true, false, null, null)]
		public string BNK_Bank { get; set; }
		[DataMapping("BNK_SortCode", true, false, null, null)]
		public string BNK_SortCode { get; set; }
		[DataMapping("BNK_AccountNo", true, false, null, null)]
		public string BNK_AccountNo { get; set; }
		[DataMapping("BNK_BuildSocRef", true, false, null, null)]
		public string BNK_BuildSocRef { get; set; }

		public BankDetailsDTO()
		{
		}
		
		/// <summary>
		/// Use this overload when adding a row under an existing clock number. It runs the empty
		/// constructor first and then sets only BNK_Clock_No, so BNK_Id stays 0 and every other
		/// column stays null.
		/// </summary>
		public BankDetailsDTO(int clockNo) : this()
		{
			BNK_Clock_No = clockNo;
		}
	}
}
