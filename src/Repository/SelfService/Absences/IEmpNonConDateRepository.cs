/*
 * Contract that returns the non-contracted day rows for one clock number within a start-to-finish
 * date window.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    public interface IEmpNonConDateRepository
    {
        List<EmpNonConDate> GetNonContractedDays(int clockNo, DateTime startDate, DateTime finishDate);
    }
}
