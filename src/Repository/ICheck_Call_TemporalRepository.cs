/*
 * Declares one list query of Check_Call_Temporal entries for an int check call pattern id.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICheck_Call_TemporalRepository
    {
        List<Check_Call_Temporal> GetListAllCheck_Call_Temporal(int checkCallPatternId);
    }
}
