/*
 * Contract that returns rotation rows for a rota code, starting from a given start date.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_ShiftRotations_getRepository
    {
        List<isys_itime_ShiftRotations_get> GetRotations(string rotacode, DateTime startDate);
    }
}
