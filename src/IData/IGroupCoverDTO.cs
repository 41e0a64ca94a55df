/*
 * Describes a GPC record with a name, level, type, a DateFrom to DateTo range, seven per-day ints
 * and three char flags.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IGroupCoverDTO

    {

		int GPC_Id { get; set; }

		string GPC_Name { get; set; }

		string GPC_Level { get; set; }

		string GPC_Level_Code { get; set; }

		char GPC_Type { get; set; }

		DateTime GPC_DateFrom { get; set; }

		DateTime GPC_DateTo { get; set; }

		/// <summary>
		/// The seven day counts are separate ints rather than an array, so code that works by day
		/// number must map each number to its own property.
		/// </summary>
		int GPC_Day1 { get; set; }

		int GPC_Day2 { get; set; }

		int GPC_Day3 { get; set; }

		int GPC_Day4 { get; set; }

		int GPC_Day5 { get; set; }

		int GPC_Day6 { get; set; }

		int GPC_Day7 { get; set; }

		char GPC_AllowRequest { get; set; }

		char GPC_AllowSwap { get; set; }

		char GPC_Send_Swap_Request_Emails { get; set; }

    }

}
