/*
 * Holds one global calendar-holiday DTO in data, created empty or around a given DTO, without
 * loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CalendarHolidayGlobal class
    /// </summary>
	public class CalendarHolidayGlobal : IEntity<CalendarHolidayGlobalDTO>
    {
        #region Constructors
        public CalendarHolidayGlobal()
        {
            data = new CalendarHolidayGlobalDTO();
        }
        public CalendarHolidayGlobal(CalendarHolidayGlobalDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public CalendarHolidayGlobalDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
