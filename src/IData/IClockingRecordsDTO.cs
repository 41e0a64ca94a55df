/*
 * Describes one clocking record keyed by a non-nullable int CLK_Id. Its own fields cover clock
 * number, shift date, codes, type, terminal, flags, date and time, and linked ids. Display strings
 * from related records follow, such as names, descriptions and codes.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IClockingRecordsDTO
    {
        int CLK_Id { get; set; }
        /// <summary>
        /// Every CLK field except CLK_Id is nullable or a string, so a record may lack clock
        /// number, dates or codes.
        /// </summary>
        int? CLK_Clock_No { get; set; }
        DateTime? CLK_Shift_Date { get; set; }
        string CLK_WKD_Code { get; set; }
        string CLK_ACT_Code { get; set; }
        string CLK_CC_Code { get; set; }  
        int? CLK_BRK_Code { get; set; }
        string CLK_Type { get; set; }
        string CLK_Terminal { get; set; }
        /// <summary>
        /// CLK_Query and CLK_Processed are char? flags, so null is a distinct state from any
        /// character.
        /// </summary>
        char? CLK_Query { get; set; }
        char? CLK_Processed { get; set; }
        DateTime? CLK_Date { get; set; }
        DateTime? CLK_Time { get; set; }
        int? CLK_SEQ_Id { get; set; }
        int? CLK_CLI_Id { get; set; }
        int? CLK_GeoID { get; set; }
        /// <summary>
        /// From here on the members carry no CLK_ prefix; they are names and codes looked up from
        /// other records.
        /// </summary>
        string ACT_Name { get; set; }
        string JOB_NAME { get; set; }
        string SEL_Description { get; set; }
        string CC_Name { get; set; }
        string CLI_Number { get; set; }
        string TER_Name { get; set; }
        string JOB_Code { get; set; }
        string SEQ_Code { get; set; }
        string CLI_Unregistered { get; set; }   

    }
}
