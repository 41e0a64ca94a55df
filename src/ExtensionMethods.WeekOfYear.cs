using System;
using System.Globalization;

namespace iTimeBusinessLayer
{
    static partial class ExtensionMethods
    {
        /// <summary>
        /// Method to GetWeekOfYear 
        /// with Sunday as the default first day of the week
        /// </summary>
        public static int GetWeekOfYearDefault(this DateTime date, DayOfWeek dayOfWeek = DayOfWeek.Sunday)
        {
            // Week 1 is the week holding January 1. With Sunday as start and January 1 on a
            // Saturday, January 2 is week 2.
            return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, dayOfWeek);
        }

    }
}
