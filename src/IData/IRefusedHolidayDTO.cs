/*
 * Declares the read-write contract for one record identified by an int RFH_HolidayRefusedID and a
 * clock number. Apart from those two ints, every value-typed member is nullable, so a partly
 * filled record is representable.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IRefusedHolidayDTO
    {
        int RFH_HolidayRefusedID { get; set; }
        int RFH_ClockNo { get; set; }
        int? RFH_Code { get; set; }
        /// <summary>
        /// Days are float?, so fractional values such as 0.5 fit, with binary rounding.
        /// </summary>
        float? RFH_Days { get; set; }
        char? RFH_Period { get; set; }
        char? RFH_Flag { get; set; }
        int? RFH_Time { get; set; }
        int? RFH_Time_Unpaid { get; set; }
        /// <summary>
        /// Start and finish each split into separate DateTime? date and time members that can be
        /// null independently.
        /// </summary>
        DateTime? RFH_Start_Date { get; set; }
        DateTime? RFH_Start_Time { get; set; }
        DateTime? RFH_Finish_Date { get; set; }
        DateTime? RFH_Finish_Time { get; set; }
        string RFH_Notes { get; set; }
        string RFH_User_Id { get; set; }
        string RFH_RefusedBy { get; set; }
        DateTime? RFH_RequestDate { get; set; }
        DateTime? RFH_RefusalDate { get; set; }
        int? RFH_SetBySystem { get; set; }
    }

}
