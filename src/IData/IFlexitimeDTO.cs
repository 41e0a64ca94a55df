/*
 * Declares an FLX record whose values are nullable and may be absent, except FLX_Id. System
 * supplies DateTime for the two period bounds.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IFlexitimeDTO

    {

		int? FLX_Carried { get; set; }

		int? FLX_Clock_No { get; set; }

		int? FLX_Contracted { get; set; }

		int? FLX_Current { get; set; }

		int FLX_Id { get; set; }

		int? FLX_Manual { get; set; }

		int? FLX_Max { get; set; }

		int? FLX_Min { get; set; }

		DateTime? FLX_Period_From { get; set; }

		DateTime? FLX_Period_To { get; set; }

    }

}
