/*
 * Declares one bool existence check keyed by an int position id.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ISchedule_Position_SlotsRepository
    {
        bool CheckSchedule_Position_SlotsForPositionExists(int positionId);
    }
}
