/*
 * Link record whose string and int members match the types of PAB_Code and PBA_ID.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_Link_Action2ButtonDTO
    {
        string PLA2B_PAB_Code { get; set; }
        int PLA2B_PBA_ID { get; set; }
    }
}
