/*
 * Settable record for one exceptional entry of a clock number: CC_Name and EXI_Name strings,
 * codes, a date, count, minute and money amounts, two authorisation strings, and inclusion, IHours
 * and lock flags.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Rotas;

namespace iTimeBusinessLayer.IData.SelfService.Information
{
    public interface IExceptionalRecordsDTO_SS
    {
        string CC_Name { get; set; }
        string EXI_Name { get; set; }
        string EXR_CC_Code { get; set; }
        int EXR_Clock_No { get; set; }
        decimal? EXR_Count { get; set; }
        string EXR_Custom1 { get; set; }
        DateTime? EXR_Date { get; set; }
        int? EXR_EXI_Code { get; set; }
        int? EXR_GeoID { get; set; }
        int EXR_ID { get; set; }

        /// <summary>
        /// EXR_Include_In_Total is a plain bool, whereas EXR_Is_IHours and EXR_Is_Locked are
        /// nullable and so can be left unset.
        /// </summary>
        bool EXR_Include_In_Total { get; set; }

        /// <summary>
        /// Both authorisation markers are strings, not bools or chars.
        /// </summary>
        string EXR_Is_Authorised1 { get; set; }
        string EXR_Is_Authorised2 { get; set; }

        bool? EXR_Is_IHours { get; set; }

        bool? EXR_Is_Locked { get; set; }
        decimal? EXR_Mins { get; set; }
        decimal? EXR_Money { get; set; }
        string EXR_WKD_Code { get; set; }

    }
}
