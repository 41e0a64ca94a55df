/*
 * Declares a ZON_ row: Id, code, name, colour string and a nullable external flag.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IZonesDTO 
	{
		string ZON_Code {get; set; }
		string ZON_Colour {get; set; }
		char? ZON_External {get; set; }
		int ZON_Id {get; set; }
		string ZON_Name {get; set; }
	}
}
