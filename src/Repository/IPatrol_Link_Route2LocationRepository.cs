/*
 * Declares linking a route to a button at an int sequence position and deleting all of a route's
 * links.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_Link_Route2LocationRepository
    {
        void Add(int patrolRouteId, int patrolButtonId, int sequence);
        void DeleteByRoute(int id);
    }
}
