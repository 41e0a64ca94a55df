/*
 * Declares listing all Patrol_Button_Type records.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_Button_TypeRepository
    {
        List<Patrol_Button_Type> GetListPatrol_Button_TypeAll();
    }
}
