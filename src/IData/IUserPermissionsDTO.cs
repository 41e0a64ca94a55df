/*
 * Declares a permission entry held as three strings: code, name and type.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUserPermissionsDTO
    {
        string USP_Code { get; set; }
        string USP_Name { get; set; }
        string USP_Type { get; set; }
    }
}
