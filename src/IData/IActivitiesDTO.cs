/*
 * Read-write contract for an activity definition: code, name, int id, rates, optional flags and
 * terminal code, and a block of custom fields in four kinds: five plain strings, then ten each of
 * dates, decimals and texts.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IActivitiesDTO
    {
        /// <summary>
        /// Auto clock finish is a nullable DateTime and may be empty.
        /// </summary>
        Nullable<System.DateTime> ACT_AutoClockFinish { get; set; }
        Nullable<char> ACT_Break { get; set; }
        string ACT_Code { get; set; }
        /// <summary>
        /// The five plain Custom strings sit apart from the D, N and T customs below.
        /// </summary>
        string ACT_Custom1 { get; set; }
        string ACT_Custom2 { get; set; }
        string ACT_Custom3 { get; set; }
        string ACT_Custom4 { get; set; }
        string ACT_Custom5 { get; set; }
        /// <summary>
        /// Date customs are declared in string order, so DCustom10 sits between DCustom1 and
        /// DCustom2; the numeric and text customs follow the same order.
        /// </summary>
        Nullable<System.DateTime> ACT_DCustom1 { get; set; }
        Nullable<System.DateTime> ACT_DCustom10 { get; set; }
        Nullable<System.DateTime> ACT_DCustom2 { get; set; }
        Nullable<System.DateTime> ACT_DCustom3 { get; set; }
        Nullable<System.DateTime> ACT_DCustom4 { get; set; }
        Nullable<System.DateTime> ACT_DCustom5 { get; set; }
        Nullable<System.DateTime> ACT_DCustom6 { get; set; }
        Nullable<System.DateTime> ACT_DCustom7 { get; set; }
        Nullable<System.DateTime> ACT_DCustom8 { get; set; }
        Nullable<System.DateTime> ACT_DCustom9 { get; set; }
        string ACT_Email { get; set; }
        /// <summary>
        /// EMP_Rate and Rate further down are separate nullable decimals.
        /// </summary>
        Nullable<decimal> ACT_EMP_Rate { get; set; }
        int ACT_Id { get; set; }
        string ACT_Name { get; set; }
        /// <summary>
        /// Numeric customs are nullable decimals, so they keep exact base-10 values and may be
        /// empty.
        /// </summary>
        Nullable<decimal> ACT_NCustom1 { get; set; }
        Nullable<decimal> ACT_NCustom10 { get; set; }
        Nullable<decimal> ACT_NCustom2 { get; set; }
        Nullable<decimal> ACT_NCustom3 { get; set; }
        Nullable<decimal> ACT_NCustom4 { get; set; }
        Nullable<decimal> ACT_NCustom5 { get; set; }
        Nullable<decimal> ACT_NCustom6 { get; set; }
        Nullable<decimal> ACT_NCustom7 { get; set; }
        Nullable<decimal> ACT_NCustom8 { get; set; }
        Nullable<decimal> ACT_NCustom9 { get; set; }
        /// <summary>
        /// Offsite, Paid and Break are optional one-character flags.
        /// </summary>
        Nullable<char> ACT_Offsite { get; set; }
        Nullable<char> ACT_Paid { get; set; }
        Nullable<int> ACT_Pot { get; set; }
        Nullable<decimal> ACT_Rate { get; set; }
        /// <summary>
        /// Text customs are strings, separate from the five plain Custom fields above.
        /// </summary>
        string ACT_TCustom1 { get; set; }
        string ACT_TCustom10 { get; set; }
        string ACT_TCustom2 { get; set; }
        string ACT_TCustom3 { get; set; }
        string ACT_TCustom4 { get; set; }
        string ACT_TCustom5 { get; set; }
        string ACT_TCustom6 { get; set; }
        string ACT_TCustom7 { get; set; }
        string ACT_TCustom8 { get; set; }
        string ACT_TCustom9 { get; set; }
        /// <summary>
        /// Terminal code here is a nullable int, whereas other shapes hold terminal codes as
        /// strings.
        /// </summary>
        Nullable<int> ACT_Terminal_Code { get; set; }
    }
}
