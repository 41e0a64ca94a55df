/*
 * Declares an HLT type record with an int code, a name, a colour string, five custom strings, and
 * several char flags and int settings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IHolidayTypesDTO

    {

		int HLT_Apportion { get; set; }

		char HLT_BradfordFactor { get; set; }

		int HLT_Code { get; set; }

		string HLT_Colour { get; set; }

		string HLT_Custom1 { get; set; }

		string HLT_Custom2 { get; set; }

		string HLT_Custom3 { get; set; }

		string HLT_Custom4 { get; set; }

		string HLT_Custom5 { get; set; }

		/// <summary>
		/// HLT_Entitled is float? and HLT_Mins is int?, so both can be absent. HLT_Negative,
		/// HLT_Paid and HLT_Shift_Mins are nullable chars, while the other flags are plain char.
		/// </summary>
		float? HLT_Entitled { get; set; }

		int HLT_ICR { get; set; }

		int? HLT_Mins { get; set; }

		string HLT_Name { get; set; }

		char? HLT_Negative { get; set; }

		int HLT_NoRSACoverRequired { get; set; }

		char? HLT_Paid { get; set; }

		char HLT_POAFWTR { get; set; }

		int HLT_SelfService { get; set; }

		char? HLT_Shift_Mins { get; set; }

		int HLT_TOIL { get; set; }

    }

}
