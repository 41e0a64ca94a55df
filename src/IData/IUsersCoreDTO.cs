/*
 * Declares six user members, each with the same name and type as in IUsersDTO, so one class can
 * satisfy both.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUsersCoreDTO
    {
        char USR_Administrator { get; set; }
        int? USR_Clock_No { get; set; }
        char USR_Employees { get; set; }
        string USR_Full_Name { get; set; }
        string USR_Name { get; set; }
        char USR_SubAdmin { get; set; }
    }
}
