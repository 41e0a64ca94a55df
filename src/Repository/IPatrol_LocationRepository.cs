/*
 * Declares Patrol_Location queries: name check excluding an int id, list all, and list locations
 * linked to a route key.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_LocationRepository
    {
        bool CheckPatrol_LocationNameExists(int id, string name);
        List<Patrol_Location> GetListPatrol_LocationAll();
        List<Patrol_Location> GetListPatrol_LocationLinkedToRoute(int routeKey);
    }
}
