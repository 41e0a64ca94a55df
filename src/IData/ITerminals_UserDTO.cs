/*
 * Pairs a username and password with TEU_TER_Code, a string like TER_Code in ITerminalsDTO.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminals_UserDTO
    {
        int TEU_Id { get; set; }
        string TEU_TER_Code { get; set; }
        string TEU_Username { get; set; }
        string TEU_Password { get; set; }
    }
}
