/*
 * Holds one absence record row for a day view, tied to DayViewAbsenteeRecords through its Entity
 * attribute. Each property carries a DataMapping attribute with the same name as the property. The
 * parameterless constructor fills in defaults. The shift-date constructor chains to it and then
 * sets up a zero-length entry on that date, so both paths share the same authorisation and
 * unpaid-time defaults.
 */
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.DayViewAbsenteeRecords))]
    public class DayViewAbsenteeRecordsDTO : IDayViewAbsenteeRecordsDTO
    {
        #region Static Variables

        #endregion

        /// <summary>
        /// ABR_Id is the only property marked TableUniqueKey, and its DataMapping passes false as
        /// the first flag where every other property here passes true.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("ABR_Id", false, false)]
        public int ABR_Id { get; set; }

        [DataMapping("ABR_Type", true, false)]
        public string ABR_Type { get; set; }

        [DataMapping("ABR_Start_Date", true, false)]
        public DateTime? ABR_Start_Date { get; set; }

        [DataMapping("ABR_Start_Time", true, false)]
        public DateTime? ABR_Start_Time { get; set; }

        [DataMapping("ABR_Finish_Date", true, false)]
        public DateTime? ABR_Finish_Date { get; set; }

        [DataMapping("ABR_Finish_Time", true, false)]
        public DateTime? ABR_Finish_Time { get; set; }

        [DataMapping("ABR_Request_Code", true, false)]
        public int? ABR_Request_Code { get; set; }

        [DataMapping("CC_Code", true, false)]
        public string CC_Code { get; set; }

        [DataMapping("CC_Name", true, false)]
        public string CC_Name { get; set; }

        [DataMapping("ABR_Is_Authorised1", true, false)]
        public string ABR_Is_Authorised1 { get; set; }

        [DataMapping("ABR_Is_Authorised2", true, false)]
        public string ABR_Is_Authorised2 { get; set; }

        [DataMapping("ABR_Time", true, false)]
        public int? ABR_Time { get; set; }

        [DataMapping("ABR_Time_Unpaid", true, false)]
        public int? ABR_Time_Unpaid { get; set; }

        [DataMapping("ABR_Rate", true, false)]
        public decimal? ABR_Rate { get; set; }

        [DataMapping("ABR_Bonus", true, false)]
        public decimal? ABR_Bonus { get; set; }

        /// <summary>
        /// HLT_Paid and the PBS_ fields are non-nullable, so a new instance holds '\0' or 0 in them
        /// rather than null, unlike the nullable ABR_ values above.
        /// </summary>
        [DataMapping("HLT_Paid", true, false)]
        public Char HLT_Paid { get; set; }

        [DataMapping("ABR_User_Id", true, false)]
        public string ABR_User_Id { get; set; }

        [DataMapping("PBS_ID", true, false)]
        public int PBS_ID { get; set; }

        [DataMapping("PBS_PayRateBase", true, false)]
        public decimal PBS_PayRateBase { get; set; }

        [DataMapping("PBS_PayType", true, false)]
        public Char PBS_PayType { get; set; }

        [DataMapping("PBS_PayValue", true, false)]
        public int PBS_PayValue { get; set; }

        [DataMapping("PBS_PayRateFinal", true, false)]
        public decimal PBS_PayRateFinal { get; set; }

        [DataMapping("PBS_BillRateBase", true, false)]
        public decimal PBS_BillRateBase { get; set; }

        [DataMapping("PBS_BillType", true, false)]
        public Char PBS_BillType { get; set; }

        [DataMapping("PBS_BillValue", true, false)]
        public int PBS_BillValue { get; set; }

        [DataMapping("PBS_BillRateFinal", true, false)]
        public decimal PBS_BillRateFinal { get; set; }

        [DataMapping("ABR_Name", true, false)]
        public string ABR_Name { get; set; }

        [DataMapping("ABR_SubName", true, false)]
        public string ABR_SubName { get; set; }

        [DataMapping("ABR_Colour", true, false)]
        public string ABR_Colour { get; set; }

        [DataMapping("ABR_SubColour", true, false)]
        public string ABR_SubColour { get; set; }

        [DataMapping("ABR_WKD_Code", true, false)]
        public string ABR_WKD_Code { get; set; }

        #region Constructors

        /// <summary>
        /// Both authorisation flags start as "Y", unpaid time as 0 and the working-day code as an
        /// empty string; ABR_Rate, ABR_Request_Code, the dates and the times stay null.
        /// </summary>
        public DayViewAbsenteeRecordsDTO() : base()
        {
            ABR_Is_Authorised1 = "Y";
            ABR_Is_Authorised2 = "Y";
            ABR_Time_Unpaid = 0;
            ABR_WKD_Code = "";
        }

        /// <summary>
        /// Chaining to this() runs first, so the defaults above are already in place before the
        /// shift fields are set.
        /// </summary>
        public DayViewAbsenteeRecordsDTO(DateTime shiftDate)
            : this()
        {
            ABR_Start_Date = shiftDate;
            // Start and finish both take shiftDate as their date and the same 1900-01-01 00:00
            // value as their time, so the entry spans no time, which matches ABR_Time being set to
            // 0.
            ABR_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ABR_Finish_Date = shiftDate;
            ABR_Finish_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ABR_Time = 0;
            // new decimal() is 0m, so ABR_Bonus starts at zero rather than null.
            decimal d = new decimal();
            ABR_Bonus = d;
        }

        #endregion
    }
}
