/*
 * Declares a bool name check taking an int id and a name, and a list of all Check_Call_Pattern
 * entries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICheck_Call_PatternRepository
    {
        bool CheckCheck_Call_PatternNameExists(int id, string name);

        List<Check_Call_Pattern> GetListAllCheck_Call_Pattern();
    }
}
