/*
 * Holds one activity record row for a day view, bound to DayViewActivityRecords by its Entity
 * attribute, with each property carrying a DataMapping attribute of the same name. It adds job
 * name, section description, notes and a factor to the usual date, time, cost-centre and
 * authorisation fields, and carries pay and bill basis values in its PBS_ properties. The two
 * constructors are independent, and only the parameterless one sets the authorisation flags.
 */
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.DayViewActivityRecords))]
    public class DayViewActivityRecordsDTO : IDayViewActivityRecordsDTO
    {
        #region Static Variables

        #endregion

        /// <summary>
        /// ACR_Id is the key-marked property and the only one whose first DataMapping flag is
        /// false.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("ACR_Id", false, false)]
        public int ACR_Id { get; set; }

        [DataMapping("ACR_Start_Date", true, false)]
        public DateTime? ACR_Start_Date { get; set; }

        [DataMapping("ACR_Start_Time", true, false)]
        public DateTime? ACR_Start_Time { get; set; }

        [DataMapping("ACR_Finish_Date", true, false)]
        public DateTime? ACR_Finish_Date { get; set; }

        [DataMapping("ACR_Finish_Time", true, false)]
        public DateTime? ACR_Finish_Time { get; set; }

        [DataMapping("ACT_Name", true, false)]
        public string ACT_Name { get; set; }

        [DataMapping("ACR_Time", true, false)]
        public int? ACR_Time { get; set; }

        /// <summary>
        /// ACR_Contracted is a nullable char, so it stays null until set, unlike the non-nullable
        /// PBS_PayType and PBS_BillType below, which start as '\0'.
        /// </summary>
        [DataMapping("ACR_Contracted", true, false)]
        public char? ACR_Contracted { get; set; }

        [DataMapping("CC_Code", true, false)]
        public string CC_Code { get; set; }

        [DataMapping("CC_Name", true, false)]
        public string CC_Name { get; set; }

        [DataMapping("ACR_User_Id", true, false)]
        public string ACR_User_Id { get; set; }

        [DataMapping("ACR_WKD_Code", true, false)]
        public string ACR_WKD_Code { get; set; }

        [DataMapping("JOB_Name", true, false)]
        public string JOB_Name { get; set; }

        [DataMapping("SEL_Description", true, false)]
        public string SEL_Description { get; set; }

        [DataMapping("ACR_Is_Authorised1", true, false)]
        public string ACR_Is_Authorised1 { get; set; }

        [DataMapping("ACR_Is_Authorised2", true, false)]
        public string ACR_Is_Authorised2 { get; set; }

        [DataMapping("ACR_Notes", true, false)]
        public string ACR_Notes { get; set; }

        [DataMapping("ACR_Rate", true, false)]
        public decimal? ACR_Rate { get; set; }

        [DataMapping("ACR_Factor", true, false)]
        public int? ACR_Factor { get; set; }

        [DataMapping("PBS_ID", true, false)]
        public int PBS_ID { get; set; }

        [DataMapping("PBS_PayRateBase", true, false)]
        public decimal PBS_PayRateBase { get; set; }

        [DataMapping("PBS_PayType", true, false)]
        public char PBS_PayType { get; set; }

        [DataMapping("PBS_PayValue", true, false)]
        public int PBS_PayValue { get; set; }

        [DataMapping("PBS_PayRateFinal", true, false)]
        public decimal PBS_PayRateFinal { get; set; }

        [DataMapping("PBS_BillRateBase", true, false)]
        public decimal PBS_BillRateBase { get; set; }

        [DataMapping("PBS_BillType", true, false)]
        public char PBS_BillType { get; set; }

        [DataMapping("PBS_BillValue", true, false)]
        public int PBS_BillValue { get; set; }

        [DataMapping("PBS_BillRateFinal", true, false)]
        public decimal PBS_BillRateFinal { get; set; }

        [DataMapping("WKD_Name", true, false)]
        public string WKD_Name { get; set; }

        #region Constructors

        /// <summary>
        /// Both authorisation flags default to "Y"; every other property keeps its type default.
        /// </summary>
        public DayViewActivityRecordsDTO() : base()
        {
            ACR_Is_Authorised1 = "Y";
            ACR_Is_Authorised2 = "Y";
        }

        /// <summary>
        /// This constructor does not chain to this(), so ACR_Is_Authorised1 and ACR_Is_Authorised2
        /// stay null here; callers that need "Y" must set them.
        /// </summary>
        public DayViewActivityRecordsDTO(int clockNo, DateTime shiftDate, char? query, string shiftCode)
        {
            ACR_Start_Date = shiftDate;
            // Date and time are held apart: both ends take shiftDate as the date and 1900-01-01
            // 00:00 as the time, giving a zero-length span on that day.
            ACR_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ACR_Finish_Date = shiftDate;
            ACR_Finish_Time = new DateTime(1900, 1, 1, 0, 0, 0);

            // The factor starts at 0 and the working-day code is copied from shiftCode as given,
            // null included; ACR_Time and ACR_Rate stay null.
            ACR_Factor = 0;
            ACR_WKD_Code = shiftCode;
        }

        #endregion
    }
}
