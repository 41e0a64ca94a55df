/*
 * Declares per-finger rows: clock number, finger number, template string, enroller name and a
 * nullable emergency-finger flag.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IEmployeeBioDataDTO
    {
        int EMB_ClockNumber { get; set; }
        int EMB_Finger { get; set; }
        string EMB_Template { get; set; }
        string EMB_EnrolledBy { get; set; }
        bool? EMB_IsEmergencyFinger { get; set; }
    }
}
