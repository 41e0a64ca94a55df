/*
 * One read of working rota day grid rows for a rota code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingRotaDaysGridRepository
    {
        List<WorkingRotaDaysGrid> GetListWorkingRotaDaysWorkingDayForRota(string rotaCode);
    }
}
