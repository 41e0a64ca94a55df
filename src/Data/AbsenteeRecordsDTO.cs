/*
 * Holds one row of the Absentee Records table, mapped column by column through DataMapping
 * attributes. ABR_Id is marked by TableUniqueKey, and the Entity attribute links the type to
 * AbsenteeRecords. Two constructors build new rows. The parameterless one sets the authorisation,
 * unpaid-time and ABR_WKD_Code defaults. The DateTime one chains to it first, then fills the start
 * and finish fields for a single date with zero time and zero bonus.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Absentee Records")]
    [Entity(typeof(AbsenteeRecords))]
    public class AbsenteeRecordsDTO : BaseObject<AbsenteeRecordsDTO>, IAbsenteeRecordsDTO
    {
        [TableUniqueKey]
        [DataMapping("ABR_Id")]
        public int ABR_Id { get; set; }
        
        [DataMapping("ABR_Clock_No", true)]
        public Nullable<int> ABR_Clock_No { get; set; }
        
        [DataMapping("ABR_Shift_Date", true)]
        public Nullable<DateTime> ABR_Shift_Date { get; set; }
        
        [DataMapping("ABR_Type", true)]
        public string ABR_Type { get; set; }
        
        [DataMapping("ABR_Code", true)]
        public Nullable<int> ABR_Code { get; set; }
        
        [DataMapping("ABR_Days", true)]
        public Nullable<float> ABR_Days { get; set; }
        
        [DataMapping("ABR_Period", true)]
        public Nullable<char> ABR_Period { get; set; }
        
        [DataMapping("ABR_Flag", true)]
        public Nullable<char> ABR_Flag { get; set; }
        
        [DataMapping("ABR_Time", true)]
        public Nullable<int> ABR_Time { get; set; }
        
        [DataMapping("ABR_Rate", true)]
        public Nullable<decimal> ABR_Rate { get; set; }
        
        [DataMapping("ABR_Start_Date", true)]
        public Nullable<DateTime> ABR_Start_Date { get; set; }
        
        /// <summary>
        /// Start and finish are each split into a date column and a separate DateTime time column.
        /// The dated constructor puts midnight on a fixed base date into the time fields and the
        /// shift date into the date fields.
        /// </summary>
        [DataMapping("ABR_Start_Time", true)]
        public Nullable<DateTime> ABR_Start_Time { get; set; }
        
        [DataMapping("ABR_Finish_Date", true)]
        public Nullable<DateTime> ABR_Finish_Date { get; set; }
        
        [DataMapping("ABR_Finish_Time", true)]
        public Nullable<DateTime> ABR_Finish_Time { get; set; }
        
        [DataMapping("ABR_Notes", true)]
        public string ABR_Notes { get; set; }
        
        [DataMapping("ABR_User_Id", true)]
        public string ABR_User_Id { get; set; }
        
        [DataMapping("ABR_Bonus", true)]
        public Nullable<decimal> ABR_Bonus { get; set; }
        
        [DataMapping("ABR_Code2", true)]
        public Nullable<int> ABR_Code2 { get; set; }
        
        [DataMapping("ABR_Time_Unpaid", true)]
        public Nullable<int> ABR_Time_Unpaid { get; set; }
        
        [DataMapping("ABR_Is_Authorised1", true)]
        public string ABR_Is_Authorised1 { get; set; }
        
        [DataMapping("ABR_Is_Authorised2", true)]
        public string ABR_Is_Authorised2 { get; set; }
        
        [DataMapping("ABR_CC_Code", true)]
        public string ABR_CC_Code { get; set; }
        
        [DataMapping("ABR_Request_Code", true)]
        public Nullable<int> ABR_Request_Code { get; set; }
        
        [DataMapping("ABR_WKD_Code", true)]
        public string ABR_WKD_Code { get; set; }
        
        public AbsenteeRecordsDTO()
        {
            // Both authorisation fields start as the string "Y", and ABR_WKD_Code starts empty
            // rather than null. Every other nullable field keeps null until a caller or the second
            // constructor sets it.
            ABR_Is_Authorised1 = "Y";
            ABR_Is_Authorised2 = "Y";
            ABR_Time_Unpaid = 0;
            ABR_WKD_Code = "";
        }
        
        /// <summary>
        /// Chaining to this() applies the defaults above before the date fields are set; without
        /// it, the authorisation fields, ABR_Time_Unpaid and ABR_WKD_Code would start null.
        /// ABR_Shift_Date is not set from shiftDate, so it stays null.
        /// </summary>
        public AbsenteeRecordsDTO(DateTime shiftDate) : this()
        {
            ABR_Start_Date = shiftDate;
            // Start and finish receive the same date and the same midnight time, so a new row
            // spans no time, and ABR_Time is set to 0 alongside them.
            ABR_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ABR_Finish_Date = shiftDate;
            ABR_Finish_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ABR_Time = 0;
            // default(decimal) is 0, so ABR_Bonus starts at 0 rather than null.
            decimal zero = default(decimal);
            ABR_Bonus = zero;
        }
    }
}
