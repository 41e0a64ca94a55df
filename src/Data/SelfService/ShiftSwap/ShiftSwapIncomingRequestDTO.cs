/*
 * Holds one incoming shift swap request row: the requester's clock number and name, the target
 * clock number, the note, raise date and request type, two flags, the shift's code, name, date and
 * times, and a history status, date and note. Property names match their mapping names one for
 * one, and the type implements only its interface.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSwapIncomingRequest))]
    public class ShiftSwapIncomingRequestDTO : IShiftSwapIncomingRequestDTO
    {
        [DataMapping("Request_Id", true, false)]
        public int Request_Id{ get; set; }
        [DataMapping("Requester_Clock_No", true, false)]
        public int Requester_Clock_No { get; set; }
        [DataMapping("Requester_Name", true, false)]
        public string Requester_Name{ get; set; }
        [DataMapping("Target_Clock_No", true, false)]
        public int Target_Clock_No { get; set; }
        [DataMapping("Request_Note", true, false)]
        public string Request_Note { get; set; }
        [DataMapping("Date_Raised", true, false)]
        public DateTime Date_Raised { get; set; }
        [DataMapping("Type_Of_Request", true, false)]
        public string Type_Of_Request { get; set; }
        /// <summary>
        /// For_Cover_Group and Is_Employee_Shift are plain bools, unlike the char flags on the
        /// cover group type.
        /// </summary>
        [DataMapping("For_Cover_Group", true, false)]
        public bool For_Cover_Group { get; set; }
        [DataMapping("Is_Employee_Shift", true, false)]
        public bool Is_Employee_Shift { get; set; }
        [DataMapping("Shift_Code", true, false)]
        public string Shift_Code { get; set; }
        [DataMapping("Shift_Name", true, false)]
        public string Shift_Name { get; set; }
        [DataMapping("Shift_Date", true, false)]
        public DateTime Shift_Date { get; set; }
        /// <summary>
        /// Shift_Date, Shift_Start_Time and Shift_Finish_Time are three separate DateTime fields;
        /// nothing here ties the times to the date.
        /// </summary>
        [DataMapping("Shift_Start_Time", true, false)]
        public DateTime Shift_Start_Time { get; set; }
        [DataMapping("Shift_Finish_Time", true, false)]
        public DateTime Shift_Finish_Time { get; set; }
        /// <summary>
        /// The History_ fields sit beside the request fields in the same row, giving one status,
        /// date and note per instance.
        /// </summary>
        [DataMapping("History_Status", true, false)]
        public string History_Status { get; set; }
        [DataMapping("History_Date", true, false)]
        public DateTime History_Date { get; set; }
        [DataMapping("History_Note", true, false)]
        public string History_Note { get; set; }
    }
}
