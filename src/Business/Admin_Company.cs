using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using System;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Admin_Company class
    /// </summary>
	public class Admin_Company : IEntity<Admin_CompanyDTO>
    {
        #region Constructors
        public Admin_Company()
        {
            data = new Admin_CompanyDTO();
        }
        public Admin_Company(Admin_CompanyDTO dto)
        {
            data = dto;
        }
        public Admin_Company(string key, string company)
        {
            data = DataLayer.GetDataLayer.GetObject<Admin_CompanyDTO>(null, null, null, "WHERE ADM_CMP_Code = @compCode AND ADM_Key = @key", null,
                new DataParameter("compCode", company, DataParameter.ParamDirection.Input),
                new DataParameter("key", key, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public Admin_CompanyDTO data { get; set; }

        /// <summary>
        /// The start-of-week day held in ADM_Value ("Mon", "Tue", ...); Monday when the value is
        /// missing or not recognised.
        /// </summary>
        public DayOfWeek DayOfWeekFromValue
        {
            get
            {
                string value = data?.ADM_Value?.Trim();
                if (!string.IsNullOrEmpty(value) && value.Length >= 3)
                {
                    foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                    {
                        if (day.ToString().Substring(0, 3).Equals(value.Substring(0, 3), StringComparison.OrdinalIgnoreCase))
                            return day;
                    }
                }
                return DayOfWeek.Monday;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Day number (1 to 7) of the date counted from the company's start of week.
        /// </summary>
        public int Weekday(DateTime date)
        {
            return DayNumber(date, DayOfWeekFromValue);
        }

        /// <summary>
        /// Day number (1 to 7) of the date counted from Monday.
        /// </summary>
        public int WeekdayMonday(DateTime date)
        {
            return DayNumber(date, DayOfWeek.Monday);
        }

        private static int DayNumber(DateTime date, DayOfWeek startOfWeek)
        {
            return ((int)date.DayOfWeek - (int)startOfWeek + 7) % 7 + 1;
        }
        #endregion
    }
}
