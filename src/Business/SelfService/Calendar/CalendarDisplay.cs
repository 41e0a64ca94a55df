using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    /// <summary>
    /// Class CalendarDisplay.
    /// </summary>
    public class CalendarDisplay
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [late clock].
        /// </summary>
        /// <value><c>true</c> if [late clock]; otherwise, <c>false</c>.</value>
        public bool LateClock { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the description number.
        /// </summary>
        /// <value>The description number.</value>
        public int DescriptionNumber { get; set; }
        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        public string BackColour { get; set; }
        /// <summary>
        /// Gets or sets the color of the fore.
        /// </summary>
        /// <value>The color of the fore.</value>
        public string ForeColour { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [holiday blackout].
        /// </summary>
        /// <value><c>true</c> if [holiday blackout]; otherwise, <c>false</c>.</value>
        public bool HolidayBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [sick blackout].
        /// </summary>
        /// <value><c>true</c> if [sick blackout]; otherwise, <c>false</c>.</value>
        public bool SickBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [absence blackout].
        /// </summary>
        /// <value><c>true</c> if [absence blackout]; otherwise, <c>false</c>.</value>
        public bool AbsenceBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [shift swap blackout].
        /// </summary>
        /// <value><c>true</c> if [shift swap blackout]; otherwise, <c>false</c>.</value>
        public bool ShiftSwapBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [has cancellation request].
        /// </summary>
        /// <value><c>true</c> if [has cancellation request]; otherwise, <c>false</c>.</value>
        public bool HasCancellationRequest { get; set; }

        //Shift Swap and Cover
        /// <summary>
        /// Gets or sets a value indicating whether [has shift swap].
        /// </summary>
        /// <value><c>true</c> if [has shift swap]; otherwise, <c>false</c>.</value>
        public bool HasShiftSwap { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [has shift swap waiting].
        /// </summary>
        /// <value><c>true</c> if [has shift swap waiting]; otherwise, <c>false</c>.</value>
        public bool HasShiftSwapWaiting { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [has shift swap referred].
        /// </summary>
        /// <value><c>true</c> if [has shift swap referred]; otherwise, <c>false</c>.</value>
        public bool HasShiftSwapReferred { get; set; }

        /// <summary>
        /// Gets or sets the absence types.
        /// </summary>
        /// <value>The absence types.</value>
        public List<char> AbsenceTypes { get; set; }

        /// <summary>
        /// Gets or sets the error messages.
        /// </summary>
        /// <value>The error messages.</value>
        public List<string> ErrorMessages { get; set; }
    }
}
