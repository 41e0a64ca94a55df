/*
 * Declares delete, duplicate, list, next-order-number and reorder operations on Slots, each keyed
 * by an int position id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISlotsRepository
    {
        void DeleteSlotsForPosition(int positionId);
        void DuplicateSlotsForPosition(int oldPositionId, int newPositionId);
        List<Slots> GetListAllSlotsForPosition(int positionId);
        /// <summary>
        /// Returns a short, not an int.
        /// </summary>
        short GetNextOrderNumberForPosition(int positionId);

        /// <summary>
        /// Receives the slots as a list of int values for the position.
        /// </summary>
        void ReorderSlotsListForPosition(int positionId, System.Collections.Generic.List<int> listSlots);
    }
}
