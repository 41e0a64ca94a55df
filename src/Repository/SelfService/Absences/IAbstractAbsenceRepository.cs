/*
 * Contract that turns an AbstractAbsence into either an absentee record or an absentee request,
 * and has a helper that turns an int count of minutes into a TimeSpan.
 */
using System;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    public interface IAbstractAbsenceRepository
    {
        iTimeBusinessLayer.Business.AbsenteeRecords ConvertToAbsenteeRecord(iTimeBusinessLayer.Business.SelfService.Absences.AbstractAbsence abs);
        iTimeBusinessLayer.Business.AbsenteeRequest ConvertToAbsenteeRequest(iTimeBusinessLayer.Business.SelfService.Absences.AbstractAbsence abs);

        TimeSpan SetTotalMinutes(int totalMinutes);
    }
}
