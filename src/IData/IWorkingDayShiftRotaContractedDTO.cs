/*
 * WKD_Contracted_Hours is typed DateTime?, so the hours are held as a time value and can be null.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IWorkingDayShiftRotaContractedDTO
    {
        string WDS_WKD_Code { get; set; }
        int WDS_WRD_No { get; set; }
        DateTime? WKD_Contracted_Hours { get; set; }
    }
}
