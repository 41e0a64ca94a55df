/*
 * Has the same twelve properties as the MVC and MVV movement rows under the MOV prefix, plus an
 * MOV_PDA_Serial string. The event date and time may be null; the logged ones may not.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IMovementDTO

    {

		string MOV_Badge_Id { get; set; }

		int? MOV_Clock_No { get; set; }

		DateTime? MOV_Date { get; set; }

		int MOV_Id { get; set; }

		string MOV_MVR_Code { get; set; }

		string MOV_PDA_Serial { get; set; }

		char? MOV_Reader { get; set; }

		char? MOV_Status { get; set; }

		string MOV_TER_Code { get; set; }

		DateTime? MOV_Time { get; set; }

		string MOV_ZON_Code { get; set; }

		DateTime MOV_Logged_Date { get; set; }

		DateTime MOV_Logged_Time { get; set; }

    }

}
