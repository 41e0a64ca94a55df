/*
 * Rule rows. SRS_Value is a string, where SPR_Value is an int.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISS_RulesDTO
    {
        string SRS_Flag { get; set; }
        int SRS_Id { get; set; }
        int SRS_SSR_Id { get; set; }
        string SRS_Value { get; set; }
    }
}
