/*
 * Declared internal, so only this assembly can reference or implement it.
 */
namespace iTimeBusinessLayer.IData
{
    internal interface ISS_PermissionSetDTO
    {
        int SPS_Id { get; set; }
        string SPS_Name { get; set; }
    }
}
