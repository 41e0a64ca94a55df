/*
 * Declares a single check for whether Employee_Positions rows exist for a position id.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    
    public interface IEmployee_PositionsRepository
    {
        bool CheckEmployee_PositionsForPositionExists(int positionId);
    }
}
