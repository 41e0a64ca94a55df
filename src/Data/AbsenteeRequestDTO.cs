/*
 * Holds one row of the Absentee Request table, using the same set of columns as AbsenteeRecordsDTO
 * under the ABQ_ prefix. ABQ_Id is marked by TableUniqueKey, and the Entity attribute links the
 * type to AbsenteeRequest. It adds a DailyNote property that carries no column mapping. Its single
 * constructor only sets two string defaults.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Absentee Request")]
    [Entity(typeof(AbsenteeRequest))]
    public class AbsenteeRequestDTO : BaseObject<AbsenteeRequestDTO>, IAbsenteeRequestDTO
    {
        [TableUniqueKey]
        [DataMapping("ABQ_Id")]
        public int ABQ_Id { get; set; }
        
        [DataMapping("ABQ_Clock_No", true)]
        public Nullable<int> ABQ_Clock_No { get; set; }
        
        [DataMapping("ABQ_Shift_Date", true)]
        public Nullable<DateTime> ABQ_Shift_Date { get; set; }
        
        [DataMapping("ABQ_Type", true)]
        public string ABQ_Type { get; set; }
        
        [DataMapping("ABQ_Code", true)]
        public Nullable<int> ABQ_Code { get; set; }
        
        [DataMapping("ABQ_Days", true)]
        public Nullable<float> ABQ_Days { get; set; }
        
        [DataMapping("ABQ_Period", true)]
        public Nullable<char> ABQ_Period { get; set; }
        
        [DataMapping("ABQ_Flag", true)]
        public Nullable<char> ABQ_Flag { get; set; }
        
        [DataMapping("ABQ_Time", true)]
        public Nullable<int> ABQ_Time { get; set; }
        
        [DataMapping("ABQ_Rate", true)]
        public Nullable<decimal> ABQ_Rate { get; set; }
        
        [DataMapping("ABQ_Start_Date", true)]
        public Nullable<DateTime> ABQ_Start_Date { get; set; }
        
        [DataMapping("ABQ_Start_Time", true)]
        public Nullable<DateTime> ABQ_Start_Time { get; set; }
        
        [DataMapping("ABQ_Finish_Date", true)]
        public Nullable<DateTime> ABQ_Finish_Date { get; set; }
        
        [DataMapping("ABQ_Finish_Time", true)]
        public Nullable<DateTime> ABQ_Finish_Time { get; set; }
        
        [DataMapping("ABQ_Notes", true)]
        public string ABQ_Notes { get; set; }
        
        [DataMapping("ABQ_User_Id", true)]
        public string ABQ_User_Id { get; set; }
        
        [DataMapping("ABQ_Bonus", true)]
        public Nullable<decimal> ABQ_Bonus { get; set; }
        
        [DataMapping("ABQ_Code2", true)]
        public Nullable<int> ABQ_Code2 { get; set; }
        
        [DataMapping("ABQ_Time_Unpaid", true)]
        public Nullable<int> ABQ_Time_Unpaid { get; set; }
        
        /// <summary>
        /// Unlike AbsenteeRecordsDTO, this class has no constructor that sets the authorisation
        /// fields or ABQ_Time_Unpaid, so a new request starts with all three null.
        /// </summary>
        [DataMapping("ABQ_Is_Authorised1", true)]
        public string ABQ_Is_Authorised1 { get; set; }
        
        [DataMapping("ABQ_Is_Authorised2", true)]
        public string ABQ_Is_Authorised2 { get; set; }
        
        [DataMapping("ABQ_Request_Code", true)]
        public Nullable<int> ABQ_Request_Code { get; set; }
        
        [DataMapping("ABQ_CC_Code", true)]
        public string ABQ_CC_Code { get; set; }
        
        [DataMapping("ABQ_WKD_Code", true)]
        public string ABQ_WKD_Code { get; set; }
        
        /// <summary>
        /// DailyNote is the only property here without a DataMapping attribute, so no column name
        /// is attached to it.
        /// </summary>
        public string DailyNote { get; set; }
        
        public AbsenteeRequestDTO()
        {
            // Both strings start empty rather than null. Every other field keeps its C# default,
            // which is null for the nullable and string ones and 0 for ABQ_Id.
            ABQ_WKD_Code = "";
            DailyNote = "";
        }
    }
}
