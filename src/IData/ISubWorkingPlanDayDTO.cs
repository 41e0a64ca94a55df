/*
 * Declares read-write properties: a non-nullable int SWD_Code, nullable start and finish
 * DateTimes, a char? SWD_Type and three string codes.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISubWorkingPlanDayDTO
    {
        string SWD_ACT_Code { get; set; }

        string SWD_CC_Code { get; set; }

        int SWD_Code { get; set; }

        DateTime? SWD_Finish { get; set; }

        DateTime? SWD_Start { get; set; }

        char? SWD_Type { get; set; }

        string SWD_WPD_Code { get; set; }

    }
}
