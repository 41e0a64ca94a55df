/*
 * Read-write contract for a risk assessment entry: RIS_Id always holds an int, while clock number,
 * code and both dates may be null.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface IRiskAssessmentDTO
    {
        Nullable<int> RIS_Clock_No { get; set; }
        Nullable<int> RIS_Code { get; set; }
        Nullable<System.DateTime> RIS_DateFrom { get; set; }
        Nullable<System.DateTime> RIS_DateTo { get; set; }
        string RIS_Detail { get; set; }
        int RIS_Id { get; set; }
        string RIS_Type { get; set; }
    }
}
