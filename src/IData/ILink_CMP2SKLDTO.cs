/*
 * Links a CMP code string to an int SKL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2SKLDTO

    {

		string LC2SKL_CMP_Code { get; set; }

		int LC2SKL_SKL_Code { get; set; }

    }

}
