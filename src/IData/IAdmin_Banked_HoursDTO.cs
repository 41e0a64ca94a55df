/*
 * Per-company setting row: a company code, an end-of-year string and an int HLT code.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAdmin_Banked_HoursDTO
    {
        string ABH_CMP_Code { get; set; }
        string ABH_EndOfYear { get; set; }
        int ABH_HLT_Code { get; set; }
    }
}
