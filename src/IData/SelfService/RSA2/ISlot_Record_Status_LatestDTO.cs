/*
 * Data contract with two settable strings, SRS_USR_Name and SSA_Description.
 */
namespace iTimeBusinessLayer.IData.SelfService.RSA2
{
    public interface ISlot_Record_Status_LatestDTO
    {
        string SRS_USR_Name { get; set; }
        string SSA_Description { get; set; }

    }
}
