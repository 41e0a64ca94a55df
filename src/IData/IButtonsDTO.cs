/*
 * Describes a button by code, name, activity code and a start/finish string.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IButtonsDTO
    {
        string BTN_ACT_Code { get; set; }
        string BTN_Code { get; set; }
        string BTN_Name { get; set; }
        string BTN_StartFinish { get; set; }
    }
}
