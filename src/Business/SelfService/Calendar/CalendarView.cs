using welrobex.Common.Data;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Data.SelfService.Calendar;
using iTimeBusinessLayer.Repository.SelfService;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    /// <summary>
    /// Class CalendarView.
    /// </summary>
    /// <seealso cref="iTimeBusinessLayer.Business.SelfService.IEntity{iTimeBusinessLayer.Data.SelfService.Calendar.CalendarViewDTO}" />
    public class CalendarView : IEntity<CalendarViewDTO>
    {
        #region __ Constructors __

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarView"/> class.
        /// </summary>
        public CalendarView()
        {
            // A new entity starts with an empty DTO rather than null.
            data = new CalendarViewDTO();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarView"/> class.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public CalendarView(CalendarViewDTO dto)
        {
            // Keeps the given DTO as data, so changes through this entity and through the caller's
            // reference affect the same object.
            data = dto;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarView"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        public CalendarView(int code)
        {
            // Loads the DTO for this code through the data layer; whatever it returns, including
            // null, becomes data unchecked.
            data = DataLayer.GetDataLayer.GetObject<CalendarViewDTO>(code);
        }

        #endregion __ Constructors __

        #region __ Proporties __

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public CalendarViewDTO data { get; set; }

        #endregion Proporties
    }
}
