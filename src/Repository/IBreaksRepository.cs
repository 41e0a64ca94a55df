/*
 * Declares one list query of Breaks entries for a working day code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IBreaksRepository
    {
        List<Breaks> GetListBreaksForWorkingDayCode(string code);
    }
}
