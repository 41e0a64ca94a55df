/*
 * Declares code and name existence checks and a full list read for Schedules. The name check also
 * takes the code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISchedulesRepository
    {
        bool CheckSchedulesCodeExists(string code);
        bool CheckSchedulesNameExists(string code, string name);
        List<Schedules> GetListAllSchedules();
    }
}
