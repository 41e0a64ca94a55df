/*
 * Links a PAL_ID to a PAR_ID with an int sequence number. Uniqueness of the number isn't enforced
 * here.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_Link_Route2LocationDTO
    {
        int PLR2L_PAL_ID { get; set; }
        int PLR2L_PAR_ID { get; set; }
        int PLR2L_SequenceNum { get; set; }
    }
}
