/*
 * Declares a lookup with an int code, an optional number, a string type and a value.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILookupsDTO

    {

		int Look_Code { get; set; }

		int? LOOK_Number { get; set; }

		string LOOK_Type { get; set; }

		string LOOK_Value { get; set; }

    }

}
