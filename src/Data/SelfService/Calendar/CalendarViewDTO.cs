using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Data.SelfService.Calendar;

/// <summary>
/// Holds one CalendarView entry: a clock number, a date, text, colour and image strings, and a bold
/// flag, all mapped with DataMapping true and none marked TableUniqueKey.
/// </summary>
[DataAttributes.TableMapping("CalendarView")]
[Entity(typeof(Business.SelfService.Calendar.CalendarView))]
public class CalendarViewDTO : BaseObject<CalendarViewDTO>, IData.SelfService.Calendar.ICalendarViewDTO
{
    #region Data Column Mappings
    [DataAttributes.DataMapping("c_CLOCKNO", true)]
    public int c_CLOCKNO { get; set; }

    /// <summary>
    /// DateTime is a value type, so an unset date reads as DateTime.MinValue and never as null.
    /// </summary>
    [DataAttributes.DataMapping("c_DATE", true)]
    public DateTime c_DATE { get; set; }

    [DataAttributes.DataMapping("c_TEXT", true)]
    public string c_TEXT { get; set; }

    [DataAttributes.DataMapping("c_COLOUR", true)]
    public string c_COLOUR { get; set; }

    [DataAttributes.DataMapping("c_IMAGE", true)]
    public string c_IMAGE { get; set; }

    /// <summary>
    /// Defaults to false until it is set.
    /// </summary>
    [DataAttributes.DataMapping("c_BOLD", true)]
    public bool c_BOLD { get; set; }
    #endregion
}
