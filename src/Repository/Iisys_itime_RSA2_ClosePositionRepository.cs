/*
 * Contract with one call that takes a leave date, an epoId and an int persist value, and returns a
 * bool.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_RSA2_ClosePositionRepository
    {
        bool GetClosedPositionPersist(DateTime leavedate, int epoId, int persist);
    }
}
