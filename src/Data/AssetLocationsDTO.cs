/*
 * Describes one Asset Locations row: a string ASL_Code key, a name and a colour. It derives from
 * BaseKeyWrite rather than BaseObject, and the Entity attribute links it to AssetLocations.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Asset Locations", null, null)]
	[Entity(typeof(AssetLocations))]
	public class AssetLocationsDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<AssetLocationsDTO>, iTimeBusinessLayer.IData.IAssetLocationsDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("ASL_Code", true, false, null, null)]
		public string ASL_Code { get; set; }
		[DataMapping("ASL_Name", true, false, null, null)]
		public string ASL_Name { get; set; }
		[DataMapping("ASL_Colour", true, false, null, null)]
		public string ASL_Colour { get; set; }

		public AssetLocationsDTO()
		{
		}	
	}
}
