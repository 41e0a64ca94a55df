/*
 * Contract that returns pay rate rows for a shift code, clock number and shift date as a list, so
 * one call can return several rows.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_RSA2_ActiveSlotPayRateRepository
    {
        List<isys_itime_RSA2_ActiveSlotPayRate> GetRSASlotPayRate(string shiftCode, int clockno, DateTime shiftDate);
    }
}
