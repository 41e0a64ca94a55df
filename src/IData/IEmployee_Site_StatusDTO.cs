/*
 * Declares a row ID, clock number and two code strings; ESS_Is_Clocked_In is a string, not a bool.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IEmployee_Site_StatusDTO
    {
        int ESS_Clock_No { get; set; }
        int ESS_Id { get; set; }
        string ESS_Is_Clocked_In { get; set; }
        string ESS_SIT_Code { get; set; }
        string ESS_SST_Code { get; set; }
    }
}
