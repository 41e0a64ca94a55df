/*
 * Declares two non-nullable int members and a string site code that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_Pay_RatesDTO
    {
        int SPR_Id { get; set; }

        int SPR_PRA_Id { get; set; }

        string SPR_SIT_Code { get; set; }
    }
}
