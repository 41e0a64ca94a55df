/*
 * Holds one personal shift swap request row: the employee's and target's clock numbers, the target
 * name, the note, raise date and request type, the acceptor's clock number and name, the shift's
 * code, name, date and times, and a history status, date and note. Its fields mirror the incoming
 * request type, with target and acceptor fields in place of the requester ones.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSwapPersonalRequest))]
    public class ShiftSwapPersonalRequestDTO : IShiftSwapPersonalRequestDTO
    {
        [DataMapping("Request_Id", true, false)]
        public int Request_Id { get; set; }
        [DataMapping("Clock_No", true, false)]
        public int Clock_No { get; set; }
        [DataMapping("Target_Clock_No", true, false)]
        public int Target_Clock_No { get; set; }
        [DataMapping("Target_Name", true, false)]
        public string Target_Name { get; set; }
        [DataMapping("Request_Note", true, false)]
        public string Request_Note { get; set; }
        [DataMapping("Date_Raised", true, false)]
        public DateTime Date_Raised { get; set; }
        [DataMapping("Type_Of_Request", true, false)]
        public string Type_Of_Request { get; set; }
        /// <summary>
        /// The acceptor is held as both an int clock number and a separate name string; nothing
        /// here keeps the two in step.
        /// </summary>
        [DataMapping("Accepted_By_Clock_No", true, false)]
        public int Accepted_By_Clock_No { get; set; }
        [DataMapping("Accepted_By_Name", true, false)]
        public string Accepted_By_Name { get; set; }
        /// <summary>
        /// Is_Employee_Shift is the only flag here; the incoming type also has For_Cover_Group.
        /// </summary>
        [DataMapping("Is_Employee_Shift", true, false)]
        public bool Is_Employee_Shift { get; set; }
        [DataMapping("Shift_Code", true, false)]
        public string Shift_Code { get; set; }
        [DataMapping("Shift_Name", true, false)]
        public string Shift_Name {get;set;}
        [DataMapping("Shift_Date", true, false)]
        public DateTime Shift_Date { get; set; }
        [DataMapping("Shift_Start_Time", true, false)]
        public DateTime Shift_Start_Time { get; set; }
        [DataMapping("Shift_Finish_Time", true, false)]
        public DateTime Shift_Finish_Time { get; set; }
        [DataMapping("History_Status", true, false)]
        public string History_Status { get; set; }
        [DataMapping("History_Date", true, false)]
        public DateTime History_Date { get; set; }
        [DataMapping("History_Note", true, false)]
        public string History_Note { get; set; }
    }
}
