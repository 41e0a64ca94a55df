/*
 * Lookup entry for an asset location: string code, colour and name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAssetLocationsDTO
    {
        string ASL_Code { get; set; }
        string ASL_Colour { get; set; }
        string ASL_Name { get; set; }
    }
}
