/*
 * Stores a GEO_ID, a transaction type string and a latitude and longitude pair, tagged with an
 * Entity attribute naming GeoLocation and a TableMapping to the table of the same name.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(GeoLocation))]
	[TableMapping("GeoLocation")]
	public class GeoLocationDTO : BaseObject<GeoLocationDTO>, IGeoLocationDTO
	{
		[DataMapping("GEO_ID", true)]
		public int GEO_ID { get; set; }

		[DataMapping("GEO_TxnType", true)]
		public string GEO_TxnType { get; set; }

		/// <summary>
		/// Both coordinates are non-nullable decimals, so an unset one reads as 0.
		/// </summary>
		[DataMapping("GEO_Latitude", true)]
		public decimal GEO_Latitude { get; set; }

		[DataMapping("GEO_Longitude", true)]
		public decimal GEO_Longitude { get; set; }
	}
}
