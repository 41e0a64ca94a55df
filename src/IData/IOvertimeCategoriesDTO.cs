/*
 * Declares an OVC category with a string code and name, an int apportion, five custom strings, and
 * an optional factor, minimum hours and decimal rate.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IOvertimeCategoriesDTO

    {

		int OVC_Apportion { get; set; }

		string OVC_Code { get; set; }

		string OVC_Custom1 { get; set; }

		string OVC_Custom2 { get; set; }

		string OVC_Custom3 { get; set; }

		string OVC_Custom4 { get; set; }

		string OVC_Custom5 { get; set; }

		int? OVC_Factor { get; set; }

		int? OVC_Min_Hrs { get; set; }

		string OVC_Name { get; set; }

		decimal? OVC_Rate { get; set; }

    }

}
