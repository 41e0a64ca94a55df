/*
 * Declares linking one location id to a button code and deleting all of a location's links.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_Link_Location2ButtonRepository
    {
        void Add(int patrolLocationId, string patrolButtonCode);
        void DeleteByLocation(int id);
    }
}
