/*
 * Ties an OTD code and a clock number to a shift date, an int time, TOIL values and type values.
 * None of its properties use nullable value types.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IOvertimeApportionmentDTO

    {

		int OTA_Clock_No { get; set; }

		int OTA_OTD_Code { get; set; }

		DateTime OTA_Shift_Date { get; set; }

		int OTA_Time { get; set; }

		int OTA_TOIL_GridId { get; set; }

		string OTA_TOIL_Type { get; set; }

		char OTA_Type { get; set; }

		int OTA_Type_Id { get; set; }

    }

}
