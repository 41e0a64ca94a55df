/*
 * Describes an MVV movement row with the same twelve properties as the MVC row. The event date and
 * time are nullable; the logged ones are not.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IMovementVisitorsDTO

    {

		string MVV_Badge_Id { get; set; }

		int? MVV_Clock_No { get; set; }

		DateTime? MVV_Date { get; set; }

		int MVV_Id { get; set; }

		string MVV_MVR_Code { get; set; }

		char? MVV_Reader { get; set; }

		char? MVV_Status { get; set; }

		string MVV_TER_Code { get; set; }

		DateTime? MVV_Time { get; set; }

		string MVV_ZON_Code { get; set; }

		DateTime MVV_Logged_Date { get; set; }

		DateTime MVV_Logged_Time { get; set; }

    }

}
