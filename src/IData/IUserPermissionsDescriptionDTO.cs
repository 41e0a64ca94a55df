/*
 * USP_Type_Description has only a getter, so callers cannot assign it through this interface.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUserPermissionsDescriptionDTO
    {
        string USP_Code_Description { get; set; }
        string USP_Type_Description { get; }
    }
}
