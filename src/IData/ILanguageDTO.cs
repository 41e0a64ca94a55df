/*
 * Declares a language entry with an int id, a description and ten custom strings. Custom10 is
 * declared right after Custom1.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILanguageDTO

    {

		string LAN_Custom1 { get; set; }

		string LAN_Custom10 { get; set; }

		string LAN_Custom2 { get; set; }

		string LAN_Custom3 { get; set; }

		string LAN_Custom4 { get; set; }

		string LAN_Custom5 { get; set; }

		string LAN_Custom6 { get; set; }

		string LAN_Custom7 { get; set; }

		string LAN_Custom8 { get; set; }

		string LAN_Custom9 { get; set; }

		string LAN_Description { get; set; }

		int LAN_Id { get; set; }

    }

}
