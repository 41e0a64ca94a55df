/*
 * Declares a priority entry with three colours held as strings and a nullable one-character
 * indicator text. TCP_Code is an int while TCP_Priority_Code is a string.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingCoursePriorityDTO
    {
        string TCP_Background_Colour { get; set; }
        int TCP_Code { get; set; }
        string TCP_Indicator_Colour { get; set; }
        char? TCP_Indicator_Text { get; set; }
        string TCP_Name { get; set; }
        string TCP_Priority_Code { get; set; }
        string TCP_Text_Colour { get; set; }
    }
}
