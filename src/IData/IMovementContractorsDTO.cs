/*
 * Describes an MVC movement row. Its event date and time are DateTime? and may be null, while both
 * logged date and logged time are non-nullable DateTime.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IMovementContractorsDTO

    {

		string MVC_Badge_Id { get; set; }

		int? MVC_Clock_No { get; set; }

		DateTime? MVC_Date { get; set; }

		int MVC_Id { get; set; }

		string MVC_MVR_Code { get; set; }

		char? MVC_Reader { get; set; }

		char? MVC_Status { get; set; }

		string MVC_TER_Code { get; set; }

		DateTime? MVC_Time { get; set; }

		string MVC_ZON_Code { get; set; }

		DateTime MVC_Logged_Date { get; set; }

		DateTime MVC_Logged_Time { get; set; }

    }

}
