/*
 * Declares one list query of BreaksActivitiesGrid entries for a working day code string.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IBreaksActivitiesGridRepository
    {
        List<BreaksActivitiesGrid> GetListBreaksActivitiesForWorkingDayCode(string code);

    }
}
