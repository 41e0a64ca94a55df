/*
 * Works out the begin and end dates of an absence year. A year-type setting read from the company
 * rules for a clock number picks one of four rules: a fixed year ending on a ddmm day, a year
 * running between join-date anniversaries, or one of two rolling twelve-month ranges. The fixed
 * and join-date rules read ShiftDate, EmployeeJoinDate and EndOfYearText, so these must be set
 * before Calculate or CalculateEx runs. The results are left in YearDateBegin, YearDateEnd and
 * IsRolling12Month.
 */
using welrobex.Common.Data;
using Newtonsoft.Json.Linq;
using System;
using iTimeBusinessLayer.Repository;


namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class clsYear
    {
        public DateTime YearDateBegin { get; private set; }
        public DateTime YearDateEnd { get; private set; }
        public string EndOfYearText { get; private set; }

        private int _clockNumber;
        public bool IsRolling12Month { get; private set; }
        /// <summary>
        /// Each assignment queries the repository again and refreshes EndOfYearText, which is the
        /// ddmm text the fixed-year rule uses.
        /// </summary>
        public int ClockNumber { get => _clockNumber; set { _clockNumber = value; EndOfYearText = GetEndOfYearText(_clockNumber); } }
        public DateTime ShiftDate { get; set; }
        public DateTime EmployeeJoinDate { get; set; }
        public bool NotShowHSAEntitlementFromJoindate { get; set; }

        public string GetEndOfYearText(int clockNumber)
        {
            return Admin_CompanyRepository.Instance.FromKeyForClockNo(clockNumber, "EndOfYear").data.ADM_Value.Trim();
        }

        /// <summary>
        /// Always reads the "EndOfYear" setting as the year type, whatever yearName holds.
        /// </summary>
        public void Calculate(int clockNumber, string yearName)
        {
            var yearType = Admin_CompanyRepository.Instance.FromKeyForClockNo(clockNumber, "EndOfYear").data.ADM_Value.Trim();
            DoCalculation(yearType);
        }

        /// <summary>
        /// Maps the setting named by yearName. "ROLLING TWELVE MONTH" in any case becomes the
        /// internal "ROLLING12MONTHEX", the join-date text is kept, and any other non-blank text
        /// becomes "Fixed Year". A blank value passes through unchanged.
        /// </summary>
        public void CalculateEx(int clockNumber, string yearName)
        {
            string yearType = null;
            yearType = Admin_CompanyRepository.Instance.FromKeyForClockNo(clockNumber, yearName).data.ADM_Value.Trim();

            if (!string.IsNullOrWhiteSpace(yearType))
            {
                if (yearType.ToUpper().Trim() == "ROLLING TWELVE MONTH")
                {
                    yearType = "ROLLING12MONTHEX";

                }
                else if (yearType.ToUpper().Trim() == "RUN FROM JOIN DATE")
                {
                    yearType = "RUN FROM JOIN DATE";
                }
                else
                {
                    yearType = "Fixed Year";
                }
            }

            DoCalculation(yearType);
        }

        private void DoCalculation(string yearType)
        {
            // Reset first so that a flag set by an earlier rolling calculation does not survive a
            // later fixed or join-date one.
            IsRolling12Month = false;
            if (string.IsNullOrWhiteSpace(yearType)) yearType = "FIXED YEAR";

            switch (yearType.ToUpper())
            {
                case "ROLLING TWELVE MONTH":
                    IsRolling12Month = true;
                    CalculateRolling12();
                    break;

                case "ROLLING12MONTHEX":
                    IsRolling12Month = true;
                    CalculateRolling12Ex();
                    break;
                case "RUN FROM JOIN DATE":
                    CalculateFromJoinDate();
                    break;

                default:
                    CalculateFixedYear();
                    break;
            }
        }

        public void CalculateFixedYear()
        {
            CalculateFixedYear(EndOfYearText);
        }

        /// <summary>
        /// Example: with "3103" and a ShiftDate of 15 May 2024, the end date is first 31 Mar 2024.
        /// That is before the shift date, so it moves to 31 Mar 2025, and the year begins on 1 Apr
        /// 2024.
        /// </summary>
        private void CalculateFixedYear(string ddmm)
        {
            int day = 0, month = 0;

            if (string.IsNullOrWhiteSpace(ddmm) || ddmm.Length < 4)
                ddmm = "3112";

            if (ddmm.Length >= 4)
            {
                // A non-numeric part leaves 0, and the DateTime constructor then throws, so the
                // catch below falls back to 31 December.
                int.TryParse(ddmm.Substring(0, 2), out day);
                int.TryParse(ddmm.Substring(2, 2), out month);
            }

            DateTime shiftWorkDate;
            // DateTime.MinValue marks an unset ShiftDate, so today is used instead.
            if (ShiftDate == DateTime.MinValue)
                shiftWorkDate = DateTime.Today;
            else
                shiftWorkDate = ShiftDate.Date;
            try
            {
                YearDateEnd = new DateTime(shiftWorkDate.Year, month, day);
            }
            catch
            {
                YearDateEnd = new DateTime(shiftWorkDate.Year, 12, 31);
            }

            // using shift work date
            if (YearDateEnd < shiftWorkDate)
                YearDateEnd = YearDateEnd.AddYears(1);

            YearDateBegin = YearDateEnd.AddYears(-1);
            YearDateBegin = YearDateBegin.AddDays(1);
        }

        /// <summary>
        /// Example: a join date of 10 Jun 2015 and a shift date of 1 Mar 2024 give years = 9. The
        /// 2024 anniversary is after the shift date, so years drops to 8. The range becomes 10 Jun
        /// 2023 to 9 Jun 2024.
        /// </summary>
        private void CalculateFromJoinDate()
        {
            // Anniversaries are counted from the join date itself, so a join date of 29 February
            // becomes 28 February in a year that is not a leap year.
            int years = ShiftDate.Date.Year - EmployeeJoinDate.Year;
            if (this.NotShowHSAEntitlementFromJoindate)
            {
                YearDateBegin = EmployeeJoinDate.Date.AddYears(years);
            }
            else
            {
                YearDateBegin = EmployeeJoinDate.Date.AddYears(years);
            }

            // The decremented years is also used below, so the end date stays one year after the
            // chosen begin.
            if (ShiftDate < YearDateBegin) YearDateBegin = EmployeeJoinDate.Date.AddYears(--years);

            if (this.NotShowHSAEntitlementFromJoindate)
            {
                YearDateEnd = YearDateBegin;
                YearDateEnd = EmployeeJoinDate.Date.AddYears(years + 1);
            }
            else
            {
                YearDateEnd = EmployeeJoinDate.Date.AddYears(years + 1);
            }

            YearDateEnd = YearDateEnd.AddDays(-1);
        }

        /// <summary>
        /// Uses today rather than ShiftDate. For example, on 15 May 2024 the range is 16 May 2023
        /// to 15 May 2024.
        /// </summary>
        private void CalculateRolling12()
        {
            YearDateEnd = DateTime.Today.Date;
            YearDateBegin = DateTime.Today.Date;
            YearDateBegin = YearDateBegin.AddYears(-1);
            YearDateBegin = YearDateBegin.AddDays(1);
        }

        /// <summary>
        /// Starts like CalculateRolling12 but ends a day short of two years after the begin date.
        /// For example, on 15 May 2024 the range is 16 May 2023 to 15 May 2025.
        /// </summary>
        private void CalculateRolling12Ex()
        {
            YearDateBegin = DateTime.Today.Date;
            YearDateBegin = YearDateBegin.AddYears(-1);
            YearDateBegin = YearDateBegin.AddDays(1);

            YearDateEnd = YearDateBegin;

            YearDateEnd = YearDateEnd.AddYears(2);
            YearDateEnd = YearDateEnd.AddDays(-1);
        }

        /// <summary>
        /// Scans all main rules for the company. If several keys trim to "EndOfYear", the last one
        /// wins, and if none match an empty string is returned.
        /// </summary>
        private string GetEndOfYearText(string companyCode)
        {
            string endOfYearText = "";

            var itemList = iTimeBusinessLayer.Repository.Admin_CompanyRepository.Instance.GetMainRulesForCompany(companyCode.Trim());

            foreach (var sysItem in itemList)
            {
                if (sysItem.data.ADM_Key.Trim() == "EndOfYear")
                {
                    endOfYearText = sysItem.data.ADM_Value.Trim();
                }
            }

            return endOfYearText;
        }

        public clsYear()
        {
        }
    }
}
