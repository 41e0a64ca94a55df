/*
 * Contract that returns absence type grid rows for one clock number, filtered by a type string;
 * note that the Type argument comes before ClockNo.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    public interface IAbsenceTypeGridDetailsRepository
    {
        List<iTimeBusinessLayer.Business.SelfService.Absences.AbsenceTypeGridDetails> FromClockNoForType(string Type, int ClockNo);
    }
}
