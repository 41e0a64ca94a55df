/*
 * Wraps one asset-location DTO in data, built empty, around a given DTO, or loaded through the
 * data layer by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AssetLocations class
    /// </summary>
	public class AssetLocations : IEntity<AssetLocationsDTO>
    {
        #region Constructors
        public AssetLocations()
        {
            data = new AssetLocationsDTO();
        }
        public AssetLocations(AssetLocationsDTO dto)
        {
            data = dto;
        }
        public AssetLocations(string code)
        {
            // The string code is handed directly to GetObject as the key of the record to read.
            data = DataLayer.GetDataLayer.GetObject<AssetLocationsDTO>(code);
        }
        #endregion
        #region Properties
        public AssetLocationsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
