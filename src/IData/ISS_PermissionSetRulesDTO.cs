/*
 * Rule rows. SPR_SPS_Id has the same int type as ISS_PermissionSetDTO.SPS_Id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISS_PermissionSetRulesDTO
    {
        int SPR_Id { get; set; }
        int SPR_SPS_Id { get; set; }
        string SPR_Flag { get; set; }
        int SPR_Value { get; set; }
    }
}
