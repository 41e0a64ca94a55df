/*
 * Declares one operation that takes an int position id and returns an int.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPositionsRepository
    {
        int DuplicatePositionsWithChildren(int positionId);
    }
}
