/*
 * Links a CMP code string to an int DIL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2DILDTO

    {

		string LC2DIL_CMP_Code { get; set; }

		int LC2DIL_DIL_Code { get; set; }

    }

}
