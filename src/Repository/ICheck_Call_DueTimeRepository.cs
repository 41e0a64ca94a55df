/*
 * Declares a bool check for one clock number and a Check_Call_Duetime list query that takes a site
 * id string.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICheck_Call_DueTimeRepository
    {
        bool IsCheckCallScheduled(int iClockNumber);

        List<Check_Call_Duetime> GetNoOfEmpInGroup(string siteid);
        
    }
}
