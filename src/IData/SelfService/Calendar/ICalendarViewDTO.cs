/*
 * Declares a row of clock number and date, with text, colour and image strings and a non-nullable
 * bold flag.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Calendar
{
	public interface ICalendarViewDTO
	{
		int c_CLOCKNO { get; set; }
		DateTime c_DATE { get; set; }
		string c_TEXT { get; set; }
		string c_COLOUR { get; set; }
		string c_IMAGE { get; set; }
		bool c_BOLD { get; set; }
	}
}
