/*
 * Declares a MED entry with an int code and a name.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IMedicalsDTO

    {

		int MED_Code { get; set; }

		string MED_Name { get; set; }

    }

}
