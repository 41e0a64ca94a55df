/*
 * Declares AssetLocations checks by code and by code plus name, each returning bool, and a list of
 * all entries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAssetLocationsRepository
    {
        bool CheckCodeExists(string code);
        bool CheckNameExists(string code, string name);
        List<AssetLocations> GetListAllAssetLocations();
    }
}
