/*
 * Contract for an employee's shifts. It lists shifts and rescheduled shifts by clock number over a
 * date range, and fetches extended and unscheduled shifts for one date. It also builds a sequence
 * of strings from shift rows and runs a void check for a single day.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public interface IEmployeeShiftsRepository
    {
        List<EmployeeShifts> ForClockNumberBetweenDates(int ClockNo, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Has the same signature as ForClockNumberBetweenDates, so only the implementation tells
        /// the two apart.
        /// </summary>
        List<EmployeeShifts> ForClockNumberShiftBetweenDates(int ClockNo, DateTime DateFrom, DateTime DateTo);
        void CheckEmployeeShiftSet(int clockNo, DateTime shiftDate);
        /// <summary>
        /// Works on shift rows the caller passes in, not by loading them by clock number.
        /// </summary>
        List<string> GetRSA2WkdSequence(List<EmployeeShifts> shiftSets);
        List<isys_itime_RSA2_GetExtendedShifts> GetRSAExtendedShifts(int clockNo, DateTime shiftDate);
        List<isys_itime_RSA2_GetExtendedShifts> GetRSAUnscheduledShifts(int clockNo, DateTime shiftDate);

        List<EmployeeShiftRescheduled> ForClockNumberBetweenDates_GetEmployeeRescheduled(int ClockNo, DateTime DateFrom, DateTime DateTo);
        
    }
}
