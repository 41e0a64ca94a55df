using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for flexitime totals; the setter lets callers replace the instance.
    /// </summary>
    public sealed class Flexitime_CalculationsRepository : IFlexitime_CalculationsRepository
    {
        private static volatile IFlexitime_CalculationsRepository instance;
        private static object syncRoot = new object();

        private Flexitime_CalculationsRepository() { }

        public static IFlexitime_CalculationsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Flexitime_CalculationsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Totals, in minutes, of the flexitime periods that overlap the dates (FlexitimeList),
        /// worked out as FlexitimeRepository.getFlexiCaculatedRecordsByClockNoDate does for each
        /// period: the period holding today is current and counts up to today only. Balance adds
        /// the first period's carried minutes to worked plus adjust less scheduled; Current is the
        /// minutes worked in the current period (0 when none of them is current).
        /// </summary>
        public Flexitime_Calculations getFlexiCaculatedRecordsByClockNoDate(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            Flexitime_Calculations calculations = new Flexitime_Calculations();
            List<Flexitime> periods = FlexitimeRepository.Instance.GetFlexitimeListForClockNoDates(ClockNumber, DateFrom, DateTo);
            calculations.data.FlexitimeList = periods;
            if (periods.Count > 0)
                calculations.data.Balance = periods[0].data.FLX_Carried.GetValueOrDefault();

            foreach (Flexitime flexitime in periods)
            {
                DateTime from = flexitime.data.FLX_Period_From.Value;
                DateTime to = flexitime.data.FLX_Period_To.Value;
                bool isCurrent = from <= DateTime.Today && to >= DateTime.Today;
                if (isCurrent)
                    to = DateTime.Today;

                double scheduled = WorkingDaysRepository.Instance.GetWorkingDayContractedTimeforFlexiTimeCalc(ClockNumber, from, to);
                double worked = ActivityRecordsRepository.Instance.GetActivityTimeSumForClockNoDateRange(ClockNumber, from, to)
                    + AbsenteeRecordsRepository.Instance.GetAbsenceTimeSumForClockNoDateRange(ClockNumber, from, to);
                double adjust = flexitime.data.FLX_Manual.GetValueOrDefault();

                calculations.data.Scheduled += scheduled;
                calculations.data.Worked += worked;
                calculations.data.Adjust += adjust;
                calculations.data.Balance += worked + adjust - scheduled;
                if (isCurrent)
                {
                    calculations.data.IsCurrent = true;
                    calculations.data.Current = worked;
                }
            }
            return calculations;
        }
    }
}
