/*
 * Declares three read-write strings: a description plus a code and description pair.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISlotsPayRatesCheckCallPatternGridDTO
    {
        string CCP_Description { get; set; }

        string PRA_Code { get; set; }

        string PRA_Description { get; set; }
    }
}
