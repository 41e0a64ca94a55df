/*
 * Extends ITerminalEmployeesDTO, so implementers expose every terminal employee member plus four
 * EMB_ members, with a non-nullable bool and int among them.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminalEmployeesBioDTO : ITerminalEmployeesDTO
    {
        string EMB_Template { get; set; }
        string EMB_EnrolledBy { get; set; }
        bool EMB_IsEmergencyFinger { get; set; }
        int EMB_Finger { get; set; }
    }

}
