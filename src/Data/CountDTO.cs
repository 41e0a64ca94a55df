using System;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	/// <summary> 
	/// Data Transfer Object for the Count function
	/// </summary> 
	[Entity(typeof(Count))]
	public class CountDTO : ICountDTO
	{
		
		#region Public Properties

		/// <summary>
		///
        /// Result field for the 'Count' function
        /// Field: 'Count'
        /// Table Alias: 
        /// Database Table: 
        /// Database Field: 
        /// Result Set Index: 0
        /// Result Set Column Index: 0
		/// </summary>
		[DataMapping("Count", true, false)]
		public int Count { get; set; }
		#endregion
	}
}
