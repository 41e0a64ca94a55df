/*
 * Declares a read, a delete, a check and a reset of rota changes, most keyed by clock number and
 * start date.
 */
using System;
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IRotaChangeRepository
    {
        /// <summary>
        /// startDate is nullable, so callers may pass null. processed is an int filter.
        /// </summary>
        List<RotaChangeEmployee> GetListRotaChangesPending(DateTime? startDate, int processed);
        void DeleteForClockNoAndStartDate(int clockNo, DateTime startDate);
        bool GetEmployeeRotaChangeCountForDate(int clockNo, DateTime startDate);
        /// <summary>
        /// Reports a message string through an out parameter as well as the bool result.
        /// </summary>
        bool ResetRotaDay(int clockNo, DateTime startDate, out string message);
    }
}
