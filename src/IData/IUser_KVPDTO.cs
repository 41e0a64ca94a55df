/*
 * Declares a string code and type pair linked to a user through USR_Name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUser_KVPDTO
    {
        string UKV_Code { get; set; }
        string UKV_Type { get; set; }
        string USR_Name { get; set; }
    }
}
