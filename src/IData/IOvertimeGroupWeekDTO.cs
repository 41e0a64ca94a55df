/*
 * Declares the read-write property contract for a weekly record keyed by OGW_Code. It has five
 * numbered Weekly slots with A, C and H members, plus a separate Weekly1 flag bank. Several Char
 * members here are non-nullable.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;
    public interface IOvertimeGroupWeekDTO
    {
        Char OGW_Basic_Hours { get; set; }
        string OGW_Code { get; set; }
        Char? OGW_Contracted { get; set; }
        Char OGW_Holiday_Included { get; set; }
        string OGW_Name { get; set; }
        string OGW_Period { get; set; }
        int? OGW_Target_Hours { get; set; }
        /// <summary>
        /// The Weekly1 flags are plain Char, so they cannot represent a missing value. The matching
        /// Weekly_A flags are Char? and can.
        /// </summary>
        Char OGW_Weekly1_A1 { get; set; }
        Char OGW_Weekly1_A2 { get; set; }
        Char OGW_Weekly1_A3 { get; set; }
        Char OGW_Weekly1_A4 { get; set; }
        Char OGW_Weekly1_A5 { get; set; }
        Char? OGW_Weekly_A1 { get; set; }
        Char? OGW_Weekly_A2 { get; set; }
        Char? OGW_Weekly_A3 { get; set; }
        Char? OGW_Weekly_A4 { get; set; }
        Char? OGW_Weekly_A5 { get; set; }
        string OGW_Weekly_C1 { get; set; }
        string OGW_Weekly_C2 { get; set; }
        string OGW_Weekly_C3 { get; set; }
        string OGW_Weekly_C4 { get; set; }
        string OGW_Weekly_C5 { get; set; }
        /// <summary>
        /// Weekly hours are int?, where the day and shift contracts use DateTime? for their H
        /// slots.
        /// </summary>
        int? OGW_Weekly_H1 { get; set; }
        int? OGW_Weekly_H2 { get; set; }
        int? OGW_Weekly_H3 { get; set; }
        int? OGW_Weekly_H4 { get; set; }
        int? OGW_Weekly_H5 { get; set; }
        string OGW_Week_End { get; set; }
        DateTime? OGW_Week_Time { get; set; }
    }

}
