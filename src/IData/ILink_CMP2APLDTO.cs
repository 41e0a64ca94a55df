/*
 * Links a CMP code string to an int APL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2APLDTO

    {

		int LC2APL_APL_Code { get; set; }

		string LC2APL_CMP_Code { get; set; }

    }

}
