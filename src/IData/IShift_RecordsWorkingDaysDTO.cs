/*
 * Declares a non-nullable int count plus a name and nullable start and finish DateTimes, all
 * read-write.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IShift_RecordsWorkingDaysDTO
    {
        int Activity_Count { get; set; }

        DateTime? WKD_Finish { get; set; }

        string WKD_Name { get; set; }

        DateTime? WKD_Start { get; set; }
    }
}
