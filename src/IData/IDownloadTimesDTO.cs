/*
 * Declares integer dlt_id, a DateTime dlt_time, dlt_type and dlt_day strings, and a group
 * description string.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDownloadTimesDTO
    {
        int dlt_id { get; set; }
        DateTime dlt_time { get; set; }
        string dlt_type { get; set; }
        string dlt_day { get; set; }
        string DLD_Group_Description { get; set; }
    }
}
