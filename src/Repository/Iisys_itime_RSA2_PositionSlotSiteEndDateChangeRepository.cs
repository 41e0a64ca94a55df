/*
 * Contract for a single void call that changes an end date for an id, using an int option.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_RSA2_PositionSlotSiteEndDateChangeRepository
    {
        void RSAEndDateChange(DateTime endDate, int id, int option);
    }
}
