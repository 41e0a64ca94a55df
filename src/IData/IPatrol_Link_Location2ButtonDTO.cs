/*
 * Link record whose string and int members match the types of PAB_Code and PAL_ID.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_Link_Location2ButtonDTO
    {
        string PLL2B_PAB_Code { get; set; }
        int PLL2B_PAL_ID { get; set; }
    }
}
