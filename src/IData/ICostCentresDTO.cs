/*
 * Declares a cost-centre record: code, name, group code, email and archive date, plus twenty
 * custom strings. It also carries rates with a dated new rate, a terminal code, fifteen timesheet
 * strings and their flags. Numbered members appear in string order (1, 10, 11, …), which has no
 * effect in an interface.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICostCentresDTO
    {
        DateTime? CC_Archive_Date { get; set; }

        string CC_CCG_Code { get; set; }

        string CC_Code { get; set; }

        /// <summary>
        /// Twenty Custom strings, numbered 1 to 20, with no rules on content.
        /// </summary>
        string CC_Custom1 { get; set; }

        string CC_Custom10 { get; set; }

        string CC_Custom11 { get; set; }

        string CC_Custom12 { get; set; }

        string CC_Custom13 { get; set; }

        string CC_Custom14 { get; set; }

        string CC_Custom15 { get; set; }

        string CC_Custom16 { get; set; }

        string CC_Custom17 { get; set; }

        string CC_Custom18 { get; set; }

        string CC_Custom19 { get; set; }

        string CC_Custom2 { get; set; }

        string CC_Custom20 { get; set; }

        string CC_Custom3 { get; set; }

        string CC_Custom4 { get; set; }

        string CC_Custom5 { get; set; }

        string CC_Custom6 { get; set; }

        string CC_Custom7 { get; set; }

        string CC_Custom8 { get; set; }

        string CC_Custom9 { get; set; }

        string CC_Email { get; set; }

        /// <summary>
        /// Emp_Rate, NewRate and Rate are nullable decimals, so a missing rate is null rather than
        /// 0.
        /// </summary>
        decimal? CC_Emp_Rate { get; set; }

        /// <summary>
        /// CC_IsTimesheet is a non-nullable char, unlike the nullable CC_Primary and
        /// CC_Use_Piece_Rate.
        /// </summary>
        char CC_IsTimesheet { get; set; }

        string CC_Name { get; set; }

        decimal? CC_NewRate { get; set; }

        DateTime? CC_NewRate_Date { get; set; }

        char? CC_Primary { get; set; }

        decimal? CC_Rate { get; set; }

        int? CC_Terminal_Code { get; set; }

        /// <summary>
        /// Fifteen Timesheet strings, numbered 1 to 15.
        /// </summary>
        string CC_Timesheet1 { get; set; }

        string CC_Timesheet10 { get; set; }

        string CC_Timesheet11 { get; set; }

        string CC_Timesheet12 { get; set; }

        string CC_Timesheet13 { get; set; }

        string CC_Timesheet14 { get; set; }

        string CC_Timesheet15 { get; set; }

        string CC_Timesheet2 { get; set; }

        string CC_Timesheet3 { get; set; }

        string CC_Timesheet4 { get; set; }

        string CC_Timesheet5 { get; set; }

        string CC_Timesheet6 { get; set; }

        string CC_Timesheet7 { get; set; }

        string CC_Timesheet8 { get; set; }

        string CC_Timesheet9 { get; set; }

        /// <summary>
        /// The two auth flags are non-nullable chars, so they default to '\0'.
        /// </summary>
        char CC_TimesheetAuth1 { get; set; }

        char CC_TimesheetAuth2 { get; set; }

        char? CC_Use_Piece_Rate { get; set; }
    }
}
