/*
 * Declares Patrol_Button queries: code and name existence checks, buttons of one int type, and
 * buttons linked to an action key or a location key.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_ButtonRepository
    {
        bool CheckPatrol_ButtonCodeExists(string code);
        bool CheckPatrol_ButtonNameExists(string code, string name);
        List<Patrol_Button> GetListPatrol_ButtonForType(int type);
        List<Patrol_Button> GetListPatrol_ButtonLinkedToAction(int actionKey);
        List<Patrol_Button> GetListPatrol_ButtonLinkedToLocation(int locationKey);
    }
}
