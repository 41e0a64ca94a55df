/*
 * Reads an employee's shift sets for a date range and finds which of a day's shifts use given
 * shift codes. CollisionsForClockNumberOnDay either filters a shift set the caller has already
 * loaded, or loads one day's set itself through FromClockNumberForDates, so callers that already
 * hold the set avoid a second database call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using FluentValidation;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public sealed class ShiftSetsRepository : IShiftSetsRepository
    {
        private static volatile IShiftSetsRepository instance;
        private static object syncRoot = new Object();

        #region Singlton

        private ShiftSetsRepository()
        {
        }

        public static IShiftSetsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSetsRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }
        #endregion


        /// <summary>
        /// Calls the same procedure as EmployeeShiftsRepository.ForClockNumberBetweenDates, but
        /// maps rows to ShiftSetsDTO and does not truncate the dates.
        /// </summary>
        public List<ShiftSets> FromClockNumberForDates(int ClockNo, DateTime StartDate, DateTime FinishDate)
        {            
            return GetDataLayer.GetListUsingStoredProcedure<ShiftSetsDTO>(
                "welrobex_itime_GetEmployeeShiftSet",
                new DataParameter("ClockNo", ClockNo),
                new DataParameter("StartDate", StartDate),
                new DataParameter("FinishDate", FinishDate)).Wrap();
        }

        /// <summary>
        /// Returns the rows whose Shift_Code matches any of the new codes, keeping the set's order.
        /// An empty code list or empty set gives an empty list, and a row appears once however many
        /// codes match it.
        /// </summary>
        public List<ShiftSets> CollisionsForClockNumberOnDay(int clockNo, DateTime shiftDay, IEnumerable<string> newShiftCodesForDay, List<ShiftSets> shiftSet = null)
        {
            List<ShiftSets> retList = new List<ShiftSets>();

            if (shiftSet == null)
            {
                // The day is passed as both bounds, with its time intact.
                shiftSet = this.FromClockNumberForDates(clockNo, shiftDay, shiftDay);
            }

            foreach (var shift in shiftSet)
            {
                // string.Equals here is a case-sensitive ordinal comparison, and the code sequence
                // is enumerated again for each shift.
                if(newShiftCodesForDay.Any(x=>x.Equals(shift.data.Shift_Code)))
                {
                    retList.Add(shift);
                }
            }
            return retList; 
        }
    }
}
