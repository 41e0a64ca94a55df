using System;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_ExceptionPeriods : IEntity<SS_ExceptionPeriodsDTO>
    {
        /// <summary>
        /// The decision of a period; the plain values are those of the rule columns (0 allow, 1 ask,
        /// 2 deny) from the master period, the ByException ones come from a non-master period and
        /// outrank them.
        /// </summary>
        public enum ExceptionRuling { Allow = 0, Ask = 1, Deny = 2, AllowByException = 3, AskByException = 4, DenyByException = 5 }

        /// <summary>
        /// SSE_AllDaysInPeriod: what happens to every day of the period.
        /// </summary>
        public enum AllDaysInPeriodEnum { Allow = 0, Ask = 1, Deny = 2 }

        public SS_ExceptionPeriodsDTO data { get; set; }

        public SS_ExceptionPeriods()
        {
            data = new SS_ExceptionPeriodsDTO();
        }

        public SS_ExceptionPeriods(SS_ExceptionPeriodsDTO dto)
        {
            data = dto;
        }

        public void SaveRecord()
        {
            data.Save();
        }

        public bool IsMaster
        {
            get { return data.SSE_Master == 'Y'; }
        }

        /// <summary>
        /// SSE_DaysBeforeAfter: the days either side of a holiday count with it.
        /// </summary>
        public bool DaysBeforeAfter
        {
            get { return data.SSE_DaysBeforeAfter == 'Y'; }
        }

        /// <summary>
        /// SSE_GlobalHoliday: the period is the global holiday calendar, not its own dates.
        /// </summary>
        public bool UseGlobalHolidays
        {
            get { return data.SSE_GlobalHoliday == 'Y'; }
        }

        /// <summary>
        /// SSE_EndOfHolYear: bookings must fall before the end of the holiday year.
        /// </summary>
        public bool ToEndOfYear
        {
            get { return data.SSE_EndOfHolYear == 'Y'; }
        }

        /// <summary>
        /// Rules on a request to cancel the absence of the date given: SSE_CancellationRequest
        /// (0 allow, 1 ask, 2 deny) decides; the ByException rulings come from a non-master period.
        /// </summary>
        public ExceptionRuling ValidateCancellationRequest(DateTime date, out string message)
        {
            message = string.Empty;

            if (data.SSE_CancellationRequest == (int)AllDaysInPeriodEnum.Deny)
            {
                message = "Cancellation requests are not allowed for " + date.ToShortDateString() + ".";
                return IsMaster ? ExceptionRuling.Deny : ExceptionRuling.DenyByException;
            }

            if (data.SSE_CancellationRequest == (int)AllDaysInPeriodEnum.Ask)
            {
                return IsMaster ? ExceptionRuling.Ask : ExceptionRuling.AskByException;
            }

            return IsMaster ? ExceptionRuling.Allow : ExceptionRuling.AllowByException;
        }
    }
}
