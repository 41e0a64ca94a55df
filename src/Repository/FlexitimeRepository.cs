using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Flexitime periods of an employee: scheduled (contracted), worked, manual adjustment and
    /// carried minutes, reached through the replaceable static Instance.
    /// </summary>
    public sealed class FlexitimeRepository : IFlexitimeRepository
    {
        private static volatile IFlexitimeRepository instance;
        private static object syncRoot = new object();

        private FlexitimeRepository()
        {
        }
        public static IFlexitimeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new FlexitimeRepository();
                        }
                    }
                }
                return instance;
            }

            // Replaces the instance for all callers; null makes the next read create a new one.
            set { instance = value; }
        }

        /// <summary>
        /// Creates the period holding today, and with IsYear every following period up to a year
        /// ahead. Periods are calendar months ('Calendar') or rota cycles of ROT_Days from ROT_Date
        /// ('Rota'); periods already stored are kept. Returns an empty string when done, else why not.
        /// </summary>
        public string CreateFlexitime(int ClockNumber, string Rota, bool IsYear)
        {
            Rotas rota = new Rotas(Rota);
            string period = rota.HasData() && rota.data.ROT_Flexi_Period != null ? rota.data.ROT_Flexi_Period.Trim() : "";
            if (period != "Calendar" && (period != "Rota" || !rota.data.ROT_Date.HasValue || rota.data.ROT_Days.GetValueOrDefault() <= 0))
                return LanguageHelper.Get("Rota [1] has no flexitime period").Replace("[1]", Rota);

            // The employee's own limits win over the rota's.
            EmployeesFlexi limits = EmployeesFlexiRepository.Instance.GetEmployeeFlexiListForClockNo(ClockNumber).FirstOrDefault();
            int? min = limits != null && limits.data.ROT_Flexi_Min.HasValue ? limits.data.ROT_Flexi_Min : rota.data.ROT_Flexi_Min;
            int? max = limits != null && limits.data.ROT_Flexi_Max.HasValue ? limits.data.ROT_Flexi_Max : rota.data.ROT_Flexi_Max;

            DateTime from = PeriodStart(rota, DateTime.Today);
            DateTime first = from;
            DateTime last = IsYear ? from.AddYears(1) : from.AddDays(1);
            DateTime to = from;
            for (; from < last; from = to.AddDays(1))
            {
                to = period == "Calendar" ? from.AddMonths(1).AddDays(-1) : from.AddDays(rota.data.ROT_Days.Value - 1);
                if (GetFlexitimeListForClockNoDates(ClockNumber, from, from).Count > 0)
                    continue;

                FlexitimeDTO flexitime = new FlexitimeDTO();
                flexitime.FLX_Clock_No = ClockNumber;
                flexitime.FLX_Period_From = from;
                flexitime.FLX_Period_To = to;
                flexitime.FLX_Contracted = (int)WorkingDaysRepository.Instance.GetWorkingDayContractedTimeforFlexiTimeCalc(ClockNumber, from, to);
                flexitime.FLX_Manual = 0;
                flexitime.FLX_Min = min;
                flexitime.FLX_Max = max;
                flexitime.Save();
            }

            // Fills in worked and carried minutes of the new periods.
            UpdateFlexitimeTotalHours(ClockNumber, first, to);
            return "";
        }

        public bool DeleteFlexitimeAll(int ClockNumber)
        {
            DataParameter parameter = new DataParameter("clockNo", ClockNumber, DataParameter.ParamDirection.Input);
            DataLayer.GetDataLayer.DeleteObject<FlexitimeDTO>(customSQLString: "WHERE FLX_Clock_No = @clockNo", parameters: parameter);
            return true;
        }

        public List<Flexitime> GetFlexitimeListForClockNo(int ClockNumber)
        {
            DataParameter parameter = new DataParameter("clockNo", ClockNumber, DataParameter.ParamDirection.Input);
            string whereExp = "WHERE FLX_Clock_No = @clockNo ORDER BY FLX_Period_From";
            return DataLayer.GetDataLayer.GetObjectList<FlexitimeDTO>(null, null, whereExp, null, parameter).Wrap();
        }

        /// <summary>
        /// The periods that overlap the dates, earliest first.
        /// </summary>
        public List<Flexitime> GetFlexitimeListForClockNoDates(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", ClockNumber, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("dateFrom", DateFrom.Date, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("dateTo", DateTo.Date, DataParameter.ParamDirection.Input));
            string whereExp = "WHERE FLX_Clock_No = @clockNo AND FLX_Period_From <= @dateTo AND FLX_Period_To >= @dateFrom ORDER BY FLX_Period_From";
            return DataLayer.GetDataLayer.GetObjectList<FlexitimeDTO>(null, null, whereExp, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Only the values given (not null) are changed.
        /// </summary>
        public void UpdateFlexitime(int FLX_Id, int? FLX_Clock_No, DateTime? FLX_Period_From, DateTime? FLX_Period_To, int? FLX_Contracted, int? FLX_Manual, int? FLX_Min, int? FLX_Max, int? FLX_Carried, int? FLX_Current)
        {
            FlexitimeDTO flexitime = DataLayer.GetDataLayer.GetObject<FlexitimeDTO>(FLX_Id);
            if (flexitime == null)
                return;

            flexitime.FLX_Clock_No = FLX_Clock_No ?? flexitime.FLX_Clock_No;
            flexitime.FLX_Period_From = FLX_Period_From ?? flexitime.FLX_Period_From;
            flexitime.FLX_Period_To = FLX_Period_To ?? flexitime.FLX_Period_To;
            flexitime.FLX_Contracted = FLX_Contracted ?? flexitime.FLX_Contracted;
            flexitime.FLX_Manual = FLX_Manual ?? flexitime.FLX_Manual;
            flexitime.FLX_Min = FLX_Min ?? flexitime.FLX_Min;
            flexitime.FLX_Max = FLX_Max ?? flexitime.FLX_Max;
            flexitime.FLX_Carried = FLX_Carried ?? flexitime.FLX_Carried;
            flexitime.FLX_Current = FLX_Current ?? flexitime.FLX_Current;
            flexitime.Update();
        }

        /// <summary>
        /// Recounts the worked minutes (activity plus absence time) of the periods that overlap the
        /// dates, and carries each balance into the next period up to the last one stored. The
        /// first period keeps its own carried minutes.
        /// </summary>
        public void UpdateFlexitimeTotalHours(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            Flexitime previous = null;
            foreach (Flexitime flexitime in GetFlexitimeListForClockNo(ClockNumber))
            {
                if (flexitime.data.FLX_Period_To >= DateFrom.Date)
                {
                    double carried = previous == null ? flexitime.data.FLX_Carried.GetValueOrDefault() : Balance(previous.data);
                    double minutes = flexitime.data.FLX_Period_From <= DateTo.Date
                        ? WorkedMinutes(ClockNumber, flexitime.data.FLX_Period_From.Value, flexitime.data.FLX_Period_To.Value)
                        : flexitime.data.FLX_Current.GetValueOrDefault();
                    UpdateFlexTimeData(minutes, carried, flexitime.data.FLX_Id);
                    flexitime.data.FLX_Current = (int)Math.Round(minutes);
                    flexitime.data.FLX_Carried = (int)Math.Round(carried);
                }
                previous = flexitime;
            }
        }

        public List<Flexitime> GetListAllFlexitimeEmployeeWithTerminalGroupForDate(DateTime date)
        {
            DataParameter parameter = new DataParameter("date", date.Date, DataParameter.ParamDirection.Input);
            // The text starts with a JOIN and is appended after the Flexitime table.
            string whereExp = " JOIN Employees ON Employees.EMP_ClockNumber = Flexitime.FLX_Clock_No" +
                " WHERE ISNULL(EMP_TEG_Code, '') <> '' AND FLX_Period_From <= @date AND FLX_Period_To >= @date ORDER BY FLX_Clock_No";
            return DataLayer.GetDataLayer.GetObjectList<FlexitimeDTO>(null, null, whereExp, null, parameter).Wrap();
        }

        public void UpdateAllFlexitimeEmployeeWithTerminalGroupForDate(DateTime date)
        {
            foreach (Flexitime flexitime in GetListAllFlexitimeEmployeeWithTerminalGroupForDate(date))
                UpdateFlexitimeTotalHours(flexitime.data.FLX_Clock_No.Value, date, date);
        }

        /// <summary>
        /// One row per period overlapping the dates, in "hh:mm" (negative as "-hh:mm"). The period
        /// holding today is current and is worked out up to today only, from the activity and
        /// absence records; the balance adds the carried minutes.
        /// </summary>
        public List<FlexiTimeCalc_SS> getFlexiCaculatedRecordsByClockNoDate(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            List<FlexiTimeCalc_SS> list = new List<FlexiTimeCalc_SS>();
            foreach (Flexitime flexitime in GetFlexitimeListForClockNoDates(ClockNumber, DateFrom, DateTo))
            {
                DateTime from = flexitime.data.FLX_Period_From.Value;
                DateTime to = flexitime.data.FLX_Period_To.Value;
                bool isCurrent = from <= DateTime.Today && to >= DateTime.Today;
                if (isCurrent)
                    to = DateTime.Today;

                double scheduled = WorkingDaysRepository.Instance.GetWorkingDayContractedTimeforFlexiTimeCalc(ClockNumber, from, to);
                double worked = WorkedMinutes(ClockNumber, from, to);
                double adjust = flexitime.data.FLX_Manual.GetValueOrDefault();

                FlexiTimeCalc_SS record = new FlexiTimeCalc_SS();
                record.Scheduled = HoursMinutes(scheduled);
                record.Worked = HoursMinutes(worked);
                record.Adjust = HoursMinutes(adjust);
                record.Balance = HoursMinutes(flexitime.data.FLX_Carried.GetValueOrDefault() + worked + adjust - scheduled);
                record.IsCurrent = isCurrent;
                list.Add(record);
            }
            return list;
        }

        public void UpdateFlexTimeData(double lngMinutes, double Carried_Forward, int flexId)
        {
            UpdateFlexitime(flexId, null, null, null, null, null, null, null, (int)Math.Round(Carried_Forward), (int)Math.Round(lngMinutes));
        }

        /// <summary>
        /// First day of the rota's flexi period holding the date: the month for 'Calendar', else
        /// the rota cycle counted from ROT_Date.
        /// </summary>
        private static DateTime PeriodStart(Rotas rota, DateTime date)
        {
            if (rota.data.ROT_Flexi_Period.Trim() == "Calendar")
                return new DateTime(date.Year, date.Month, 1);

            DateTime start = rota.data.ROT_Date.Value.Date;
            int days = rota.data.ROT_Days.Value;
            return start.AddDays(Math.Floor((date - start).TotalDays / days) * days);
        }

        private static double WorkedMinutes(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            return ActivityRecordsRepository.Instance.GetActivityTimeSumForClockNoDateRange(ClockNumber, DateFrom, DateTo)
                + AbsenteeRecordsRepository.Instance.GetAbsenceTimeSumForClockNoDateRange(ClockNumber, DateFrom, DateTo);
        }

        /// <summary>
        /// Carried plus worked plus manual minus contracted minutes of a stored period.
        /// </summary>
        private static double Balance(FlexitimeDTO flexitime)
        {
            return flexitime.FLX_Carried.GetValueOrDefault() + flexitime.FLX_Current.GetValueOrDefault()
                + flexitime.FLX_Manual.GetValueOrDefault() - flexitime.FLX_Contracted.GetValueOrDefault();
        }

        /// <summary>
        /// Minutes as "hh:mm"; hours do not wrap at a day (1500 gives "25:00").
        /// </summary>
        private static string HoursMinutes(double minutes)
        {
            int total = (int)Math.Round(Math.Abs(minutes));
            return (minutes < 0 ? "-" : "") + (total / 60).ToString("00") + ":" + (total % 60).ToString("00");
        }
    }
}
