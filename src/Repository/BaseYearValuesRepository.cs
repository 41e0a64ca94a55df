using System;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class BaseYearValuesRepository: IBaseYearValuesRepository
    {
        static volatile IBaseYearValuesRepository instance;
        static object syncRoot = new Object();

        private BaseYearValuesRepository() { }

        public static IBaseYearValuesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BaseYearValuesRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Calculate value for end of year date
        /// </summary>
        /// <returns></returns>
        public string GetEndOfYearText(int clockNumber)
        {
            string tempStr = AdminRepository.Instance.GetSystemSettingFromClockNo(clockNumber, "EndOfYear").Trim();
            return tempStr;
        }

        /// <summary>
        /// Calculate base dates from clock number
        /// </summary>
        /// <param name="clockNumber"></param>
        /// <param name="joinDate"></param>
        /// <param name="startDate"></param>
        /// <param name="yearName"></param>
        /// <returns></returns>
        public BaseYearValues Calculate(int clockNumber, DateTime joinDate, DateTime startDate, string yearName)
        {
            // The setting named by yearName chooses the year type; a blank value falls back to a
            // fixed year in DoCalculation.
            string yearType = AdminRepository.Instance.GetSystemSettingFromClockNo(clockNumber, yearName);
            BaseYearValues result = new BaseYearValues();
            return DoCalculation(clockNumber, joinDate, startDate, yearType);
        }

        /// <summary>
        /// Calculate base dates from clock number
        /// </summary>
        /// <param name="clockNumber"></param>
        /// <param name="joinDate"></param>
        /// <param name="shiftDate"></param>
        /// <param name="yearName"></param>
        /// <returns></returns>
        public BaseYearValues CalculateEx(int clockNumber, DateTime joinDate, DateTime shiftDate, string yearName)
        {
            // Unlike Calculate, a rolling twelve month setting is rerouted to the extended
            // variant, which yields a two-year window.
            string yearType = AdminRepository.Instance.GetSystemSettingFromClockNo(clockNumber, yearName);

            // special handling for Rolling 12 Month Ex option
            if (!String.IsNullOrWhiteSpace(yearType) && yearType.ToUpper().Trim() == "ROLLING TWELVE MONTH")
            {
                yearType = "ROLLING12MONTHEX";
            }

            BaseYearValues result = new BaseYearValues();
            return DoCalculation(clockNumber, joinDate, shiftDate, yearType);
        }

        /// <summary>
        /// Complete calculation or base years
        /// </summary>
        /// <param name="clockNumber"></param>
        /// <param name="joinDate"></param>
        /// <param name="shiftDate"></param>
        /// <param name="yearType"></param>
        /// <returns></returns>
        private BaseYearValues DoCalculation(int clockNumber, DateTime joinDate, DateTime shiftDate, string yearType)
        {
            BaseYearValues result = new BaseYearValues();

            result.data.IsRolling12Month = false;

            if (String.IsNullOrWhiteSpace(yearType))
                yearType = "FIXED YEAR";

            // Matching is case-insensitive, but values with surrounding spaces go to the default
            // branch, and there the end-of-year setting is not read, so 31 December is always
            // used.
            switch (yearType.ToUpper())
            {
                case "ROLLING TWELVE MONTH":
                    result = CalculateRolling12();
                    result.data.IsRolling12Month = true;
                    break;

                case "ROLLING12MONTHEX":
                    result = CalculateRolling12Ex();
                    result.data.IsRolling12Month = true;
                    break;

                case "RUN FROM JOIN DATE":
                    result = CalculateFromJoinDate(joinDate, shiftDate);
                    break;

                default:
                    result = CalculateFixedYear(shiftDate, "");
                    break;
            }

            return result;
        }

        /// <summary>
        /// Public implementation of fixed year calculation
        /// </summary>
        /// <param name="clockNumber"></param>
        /// <param name="shiftDate"></param>
        /// <returns></returns>
        public BaseYearValues CalculateFixedYearEx(int clockNumber, DateTime shiftDate)
        {
            BaseYearValues result = new BaseYearValues();
            string endOfYear = GetEndOfYearText(clockNumber);
            return CalculateFixedYear(shiftDate, endOfYear);
        }

        /// <summary>
        /// Calculate fixed year base values
        /// </summary>
        /// <param name="shiftDate"></param>
        /// <param name="ddmm"></param>
        /// <returns></returns>
        private BaseYearValues CalculateFixedYear(DateTime shiftDate, string ddmm)
        {
            BaseYearValues result = new BaseYearValues();
            int day = 0;
            int month = 0;

            // A missing or short ddmm value defaults to 3112, meaning 31 December. The first two
            // characters are the day and the next two the month.
            if (String.IsNullOrWhiteSpace(ddmm) || (ddmm).Length < 4)
                ddmm = "3112";

            if (ddmm.Length >= 4)
            {
                // If parsing fails the value stays 0, which makes the DateTime constructor throw,
                // so the catch below falls back to 31 December.
                Int32.TryParse(ddmm.Substring(0, 2), out day);
                Int32.TryParse(ddmm.Substring(2, 2), out month);
            }

            DateTime shiftDateNoTime;
            // MinValue stands for no shift date, so today is used instead. Time of day is dropped
            // so that comparisons use whole days.
            if (shiftDate == DateTime.MinValue)
                shiftDateNoTime = DateTime.Today;
            else
                shiftDateNoTime = shiftDate.Date;
            
            // calculate end of year
            try
            {
                result.data.YearDateEnd = new DateTime(shiftDateNoTime.Year, month, day);
            }
            catch
            {
                // Also catches impossible dates such as 3102, or 2902 in a year that is not a leap
                // year.
                result.data.YearDateEnd = new DateTime(shiftDateNoTime.Year, 12, 31);
            }

            // if < shift date then add one year
            if (result.data.YearDateEnd < shiftDateNoTime)
                result.data.YearDateEnd = result.data.YearDateEnd.AddYears(1);

            // calculate beginning of year
            result.data.YearDateBegin = result.data.YearDateEnd.AddYears(-1);
            // Example: shift date 15/03/2024 with ddmm 3103 gives an end of 31/03/2024 and a begin
            // of 01/04/2023.
            result.data.YearDateBegin = result.data.YearDateBegin.AddDays(1);

            return result;
        }

        /// <summary>
        /// Calculate from join date
        /// </summary>
        /// <param name="joinDate"></param>
        /// <param name="shiftDate"></param>
        /// <returns></returns>
        private BaseYearValues CalculateFromJoinDate(DateTime joinDate, DateTime shiftDate)
        {
            BaseYearValues result = new BaseYearValues();
            // Anniversaries are counted from the join date itself, so a join date of 29 February
            // falls on 28 February when the year is not a leap year.
            // Example: join date 10/06, shift date 01/03/2024 gives 10/06/2023 to 09/06/2024.
            int years = shiftDate.Date.Year - joinDate.Year;
            result.data.YearDateBegin = joinDate.Date.AddYears(years);
            // Compares against the full shift date including its time; a shift on the anniversary
            // itself starts the new year.
            if (shiftDate < result.data.YearDateBegin)
            {
                result.data.YearDateBegin = joinDate.Date.AddYears(--years);
            }
            result.data.YearDateEnd = result.data.YearDateBegin;
            result.data.YearDateEnd = joinDate.Date.AddYears(years + 1);
            result.data.YearDateEnd = result.data.YearDateEnd.AddDays(-1);
            return result;
        }

        /// <summary>
        /// Calculate Rolling 12 Month appraisal year
        /// </summary>
        private BaseYearValues CalculateRolling12()
        {
            BaseYearValues result = new BaseYearValues();
            // The window ends today, so the result changes daily and ignores the shift date.
            // Example: today 15/05/2024 gives 16/05/2023 to 15/05/2024.
            result.data.YearDateEnd = DateTime.Today.Date;
            result.data.YearDateBegin = DateTime.Today.Date;
            result.data.YearDateBegin = result.data.YearDateBegin.AddYears(-1);
            result.data.YearDateBegin = result.data.YearDateBegin.AddDays(1);
            return result;
        }

        /// <summary>
        /// Calculate Rolling 12 Month Ex appraisal year
        /// </summary>
        private BaseYearValues CalculateRolling12Ex()
        {
            BaseYearValues result = new BaseYearValues();
            result.data.YearDateBegin = DateTime.Today.Date;
            result.data.YearDateBegin = result.data.YearDateBegin.AddYears(-1);
            result.data.YearDateBegin = result.data.YearDateBegin.AddDays(1);
            result.data.YearDateEnd = result.data.YearDateBegin;
            // The window spans two years from the rolling begin date. Example: today 15/05/2024
            // gives 16/05/2023 to 15/05/2025.
            result.data.YearDateEnd = result.data.YearDateEnd.AddYears(2);
            result.data.YearDateEnd = result.data.YearDateEnd.AddDays(-1);
            return result;
        }

        /// <summary>
        /// Calendar value for end of year date
        /// </summary>
        /// <returns></returns>
        private string GetEndOfYearText(string companyCode)
        {
            string tempStr = Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(companyCode, ADMINSettingEnabled.EndOfYear).Trim();
            return tempStr;
        }
    }
}
