/*
 * Declares three string members, name, type and code, with no value types.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUser_SubAdminDTO
    {
        string USA_Name { get; set; }
        string USA_Type { get; set; }
        string USA_Code { get; set; }
    }
}
