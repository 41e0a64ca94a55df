/*
 * Contract for a single void call that takes ccpId and a globalHoliday int and returns nothing.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_rsa_CheckCallSchedules_ProjectionBuildRepository
    {
        void CheckCall_DueTimes(int ccpId, int globalHoliday);
    }
}
