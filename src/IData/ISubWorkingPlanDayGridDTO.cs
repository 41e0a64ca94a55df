/*
 * Declares two read-write string names, ACT_Name and CC_Name, that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISubWorkingPlanDayGridDTO
    {
        string ACT_Name { get; set; }

        string CC_Name { get; set; }
    }
}
