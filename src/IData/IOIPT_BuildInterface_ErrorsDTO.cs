/*
 * Carries one error as three strings: a type, a description and a value.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IOIPT_BuildInterface_ErrorsDTO

    {

		string ExceptionType { get; set; }

		string Ex_Description { get; set; }

		string Ex_Value { get; set; }

    }

}
