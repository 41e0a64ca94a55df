/*
 * Links a CMP code string to an int RAL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2RALDTO

    {

		string LC2RAL_CMP_Code { get; set; }

		int LC2RAL_RAL_Code { get; set; }

    }

}
