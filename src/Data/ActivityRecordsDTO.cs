/*
 * Models one row of the Activity Records mapping, linked via Entity to Business.ActivityRecords.
 * It carries a clock number, shift date, codes, rate, flags and separate date and time properties
 * for start, finish, clock-in and clock-out. The parameterless constructor sets only the
 * continuation and authorisation defaults. The clock-number constructor fills the identifying and
 * timing fields for a new record on a given shift date but skips those defaults.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Activity Records")]
    [Entity(typeof(Business.ActivityRecords))]
    public class ActivityRecordsDTO : welrobex.Common.Data.BaseObject<Data.ActivityRecordsDTO>, IActivityRecordsDTO
    {
        /// <summary>
        /// ACR_Id is the unique key. Like ACR_SEQ_Id it is a plain int, so both read 0 until
        /// assigned.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ACR_Id", false)]
        public int ACR_Id { get; set; }

        [DataMapping("ACR_Clock_No")]
        public Nullable<int> ACR_Clock_No { get; set; }

        [DataMapping("ACR_Shift_Date")]
        public Nullable<DateTime> ACR_Shift_Date { get; set; }

        [DataMapping("ACR_Time")]
        public Nullable<int> ACR_Time { get; set; }       

        [DataMapping("ACR_WKD_Code")]
        public string ACR_WKD_Code { get; set; }

        [DataMapping("ACR_ACT_Code")]
        public string ACR_ACT_Code { get; set; }

        [DataMapping("ACR_CC_Code")]
        public string ACR_CC_Code { get; set; }

        [DataMapping("ACR_BRK_Code")]
        public Nullable<int> ACR_BRK_Code { get; set; }

        [DataMapping("ACR_Type")]
        public string ACR_Type { get; set; }

        [DataMapping("ACR_User_Id")]
        public string ACR_User_Id { get; set; }

        [DataMapping("ACR_Rate")]
        public Nullable<decimal> ACR_Rate { get; set; }

        [DataMapping("ACR_Factor")]
        public Nullable<int> ACR_Factor { get; set; }

        [DataMapping("ACR_Query")]
        public Nullable<char> ACR_Query { get; set; }

        [DataMapping("ACR_Contracted")]
        public Nullable<char> ACR_Contracted { get; set; }

        [DataMapping("ACR_Start_Date")]
        public Nullable<DateTime> ACR_Start_Date { get; set; }

        /// <summary>
        /// Each moment is split into a _Date and a _Time property, both DateTime?. The constructor
        /// below keeps the day in the date property and puts only midnight on 1 January 1900 in the
        /// time property.
        /// </summary>
        [DataMapping("ACR_Start_Time")]
        public Nullable<DateTime> ACR_Start_Time { get; set; }

        [DataMapping("ACR_Finish_Date")]
        public Nullable<DateTime> ACR_Finish_Date { get; set; }

        [DataMapping("ACR_Finish_Time")]
        public Nullable<DateTime> ACR_Finish_Time { get; set; }

        [DataMapping("ACR_ClockIn_Date")]
        public Nullable<DateTime> ACR_ClockIn_Date { get; set; }

        [DataMapping("ACR_ClockIn_Time")]
        public Nullable<DateTime> ACR_ClockIn_Time { get; set; }

        [DataMapping("ACR_ClockOut_Date")]
        public Nullable<DateTime> ACR_ClockOut_Date { get; set; }

        [DataMapping("ACR_ClockOut_Time")]
        public Nullable<DateTime> ACR_ClockOut_Time { get; set; }

        [DataMapping("ACR_Notes")]
        public string ACR_Notes { get; set; }

        [DataMapping("ACR_SEQ_Id")]
        public int ACR_SEQ_Id { get; set; }

        [DataMapping("ACR_Continue_Brk")]
        public Nullable<bool> ACR_Continue_Brk { get; set; }

        [DataMapping("ACR_Continue_ClockIn")]
        public Nullable<bool> ACR_Continue_ClockIn { get; set; }

        [DataMapping("ACR_Quantity")]
        public Nullable<int> ACR_Quantity { get; set; }

        [DataMapping("ACR_Is_Authorised1")]
        public string ACR_Is_Authorised1 { get; set; }

        [DataMapping("ACR_Is_Authorised2")]
        public string ACR_Is_Authorised2 { get; set; }

        /// <summary>
        /// The authorisation flags default to the string "Y" and ACR_Continue_ClockIn to false
        /// instead of null. ACR_Continue_Brk is left null.
        /// </summary>
        public ActivityRecordsDTO()
            :
            base()
        {
            ACR_Continue_ClockIn = false;
            ACR_Is_Authorised1 = "Y";
            ACR_Is_Authorised2 = "Y";
        }

        /// <summary>
        /// Chains to base() instead of this(), so ACR_Continue_ClockIn and both ACR_Is_Authorised
        /// fields stay null on records built this way. For example, clockNo 12 with shift date D
        /// gives shift, start and finish dates of D and start and finish times of 1900-01-01 00:00.
        /// Quantity and factor are 0, and the given query char and shift code are copied in.
        /// </summary>
        public ActivityRecordsDTO(int clockNo, DateTime shiftDate, char? query, String shiftCode)
            : base()
        {
            this.ACR_Clock_No = clockNo;
            this.ACR_Shift_Date = shiftDate;
            this.ACR_Start_Date = shiftDate;
            this.ACR_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            this.ACR_Finish_Date = shiftDate;
            this.ACR_Finish_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            this.ACR_Quantity = 0;
            this.ACR_Query = query;
            this.ACR_Factor = 0;
            this.ACR_WKD_Code = shiftCode;
        }

    }
}
