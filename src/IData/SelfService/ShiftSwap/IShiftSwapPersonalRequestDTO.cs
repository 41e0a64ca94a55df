/*
 * Settable swap request row seen from the requester: request id, own and target clock numbers,
 * target name, note and raise date, request type, accepting clock number and name, an
 * employee-shift flag, shift details, and a history status, date and note.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
   public interface IShiftSwapPersonalRequestDTO
    {
         int Request_Id { get; set; }
        int Clock_No { get; set; }
        int Target_Clock_No { get; set; }
        string Target_Name { get; set; }
        string Request_Note { get; set; }
        DateTime Date_Raised { get; set; }
        string Type_Of_Request { get; set; }
        /// <summary>
        /// Non-nullable int, so a request that nobody has accepted cannot hold null here.
        /// </summary>
        int Accepted_By_Clock_No { get; set; }
        string Accepted_By_Name { get; set; }
        bool Is_Employee_Shift { get; set; }
        string Shift_Code { get; set; }
        string Shift_Name { get; set; }
        DateTime Shift_Date { get; set; }
        DateTime Shift_Start_Time { get; set; }
        DateTime Shift_Finish_Time { get; set; }
        string History_Status { get; set; }
        DateTime History_Date { get; set; }
        string History_Note { get; set; }
    }
}
