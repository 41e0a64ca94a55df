/*
 * One read of rota date shift set rows for a rota code and shift date.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_GetRotaDateShiftSetRepository
    {
        List<isys_itime_GetRotaDateShiftSet> GetRotaDateShiftSet(string rotaCode, DateTime shiftDate);
    }
}
