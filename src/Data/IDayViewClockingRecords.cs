/*
 * Contract for one clocking row in a day view. It combines CLK_-prefixed members with members
 * prefixed ACT_, JOB_, SEL_, CLI_, TER_ and SEQ_. CLK_Id is the only required number.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Day-View Clocking Records data transfer object
    /// </summary>
    public interface IDayViewClockingRecords
    {
        Int32 CLK_Id { get; set; }
        Nullable<Int32> CLK_Clock_No { get; set; }
        /// <summary>
        /// Date and time are held in two separate Nullable DateTime values, so either one may be
        /// null on its own.
        /// </summary>
        Nullable<DateTime> CLK_Date { get; set; }
        Nullable<DateTime> CLK_Time { get; set; }
        String CLK_Type { get; set; }
        String CLK_Terminal { get; set; }
        String ACT_Name { get; set; }
        String JOB_Name { get; set; }
        String SEL_Description { get; set; }
        String CLK_CC_Name { get; set; }
        String CLI_Number { get; set; }
        String CLI_CC_Name { get; set; }
        String TER_Name { get; set; }
        String JOB_Code { get; set; }
        String SEQ_Code { get; set; }
        Nullable<Int32> CLK_GeoID { get; set; }
        String CLK_WKD_Code { get; set; }
        String CLI_Unregistered { get; set; }
    }
}
